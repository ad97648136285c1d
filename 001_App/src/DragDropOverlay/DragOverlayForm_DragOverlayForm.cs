/*
 * Shows a borderless, translucent form that paints a solid drag-drop glyph over a rectangle. The
 * constructor stores the palette and renderer and sets up the window style. SetOverlayBounds moves
 * the form and repaints it when the rectangle changes, and OnPaint draws the glyph across the
 * client area only while those bounds are non-empty. The palette supplies both the glyph colours
 * and the form's opacity.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DragDrop;
using Drawing2;
using PaintContexts;

namespace DragDropOverlay
{
    public partial class DragOverlayForm : Form
    {
		private IDragDropPalette palette;
		private GlyphRenderer renderer;
        /// <summary>
        /// Holds the last rectangle given to SetOverlayBounds; it stays empty until then, which
        /// makes OnPaint skip drawing.
        /// </summary>
        private Rectangle rectBounds;

		#region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DragOverlayForm(IDragDropPalette palette, GlyphRenderer renderer)
        {
            T5G64inrTDVnY0W13umj(this);
            this.palette = palette;
            this.renderer = renderer;
            FormBorderStyle = FormBorderStyle.None;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.Manual;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // Magenta is both the background and the transparency key, so every pixel the renderer
            // leaves unpainted becomes see-through.
            this.BackColor = Color.Magenta;
            TransparencyKey = Color.Magenta;
            // Opacity comes from the palette, so the whole form, glyph included, is translucent by
            // that amount.
            Opacity = (double)palette.GetDragDropSolidOpacity();
        }
		#endregion

        /// <summary>
        /// The base constructor call the start-up hook was put before; the base has already run.
        /// </summary>
        internal static void T5G64inrTDVnY0W13umj(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowNoActivate()
        {
            // Unlike Form.Show, this goes straight to the native helper with the form handle and
            // 4.
            NativeInterop2.NativeWindow.yxGsObib6Q4(this.Handle, 4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle GetOverlayBounds()
        {
            return rectBounds;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetOverlayBounds(Rectangle rect) 
        {
            // Equal rectangles are ignored, so repeated calls with the same bounds neither move
            // nor repaint the form.
            if (rectBounds != rect)
            {
                rectBounds = rect;
                DesktopBounds = rectBounds;
                // Refresh paints synchronously, so the glyph matches the new bounds before the
                // method returns.
                Refresh();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle bounds = GetOverlayBounds();
			if (bounds.IsEmpty)
			{
				return;
			}
			using (var context = new PaintContext(this, e.Graphics, e.ClipRectangle, renderer))
			{
			    renderer.RenderGlyph.DrawDragDropSolidGlyph(context, ClientRectangle, palette);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WndProc(ref Message m)
        {
            // This one message is answered with -1 and not passed to the base procedure; every
            // other message goes through base.WndProc unchanged.
            if (m.Msg == 132)
            {
                m.Result = (IntPtr)(-1);
                return;
            }
            base.WndProc(ref m);
        }
    }
}
