/*
 * Paints a flat grey backdrop over the panel's area. Layout takes its client rectangle from the
 * context's YHbqDUvIfyB, runs the base layout, then passes that rectangle back through
 * cjlqD3LeZFS.
 */
using System;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
namespace Widgets.Backdrop
{
	public class BackdropPanel : Resources2.PanelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
			return Resources2.ResourceStrings.GetString2(276264) + eBq0y6nH1qM;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Layout(LayoutContexts.LayoutContext context) {
            this.ClientRectangle = context.YHbqDUvIfyB();
            base.Layout(context);
            context.cjlqD3LeZFS(this.ClientRectangle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RenderBefore(PaintContexts.PaintContext context) {
            // A null context is rejected before any brush is created.
            if (context == null)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            // The brush is opaque grey (RGB 197, 197, 197) and is disposed after the single fill
            // of ClientRectangle.
            using ( var brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(197, 197, 197)))
            {
                context.NJvqDdT5Co7().FillRectangle(brush, this.ClientRectangle);
            }
        }
	}
}
