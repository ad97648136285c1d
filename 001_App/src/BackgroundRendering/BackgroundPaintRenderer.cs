using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TextDrawing;
using LayoutContexts;
using PaintContexts;

using Resources2;
using Chrome;
using BackgroundProperties;

namespace BackgroundRendering
{
    /// <summary>
    /// This virtual control implements ground painting
    /// </summary>
    public class BackgroundPaintRenderer : PanelBase
    {
        #region "Private Variables"

        internal IBackgroundStyle backgroundRenderer;
        /// <summary>
        /// The cached picture returned by DrawBack; it is handed back on each paint and replaced by
        /// the result, and this control owns and disposes it.
        /// </summary>
        private IDisposable Picture;
        private BarOrientation Orientation;
        private bool ReTransparentPaint;

        #endregion "Private Variables"

        /// <summary>
        /// Paints the given background over its whole client area, laid out along the top.
        /// </summary>
        public BackgroundPaintRenderer(IBackgroundStyle renderer)
        {
            this.backgroundRenderer = renderer;
            this.Orientation = BarOrientation.Top;
        }

        /// <summary>
        /// Cleans up the used resources of the drawing tools
        /// </summary>
        /// <param name="disposing">True to release the drawing resources</param>
        protected override void Dispose(bool disposing)
        {
            // The non-short-circuit & still evaluates both sides, but the picture is only released
            // when called from Dispose rather than a finalizer.
            if (Picture != null & disposing)
            {
                Picture.Dispose();
                Picture = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Describtion of the control
        /// </summary>
        public override string ToString()
        {
            return ResourceStrings.GetString2(273986) + Name;
        }
        /// <summary>
        /// Gets the flag that suppresses painting of the background
        /// </summary>
        public bool GetHasPaintedBack()
        {
            return this.ReTransparentPaint;
        }
        /// <summary>
        /// Sets the flag that suppresses painting of the background
        /// </summary>
        public void SetHasPaintedBack(bool o)
        {
            this.ReTransparentPaint = o;
        }

        /// <summary>
        /// The used orientation of the background
        /// </summary>
        public BarOrientation GetStyleInfo()
        {
            return Orientation;
        }

        /// <summary>
        /// Sets the used orientation of the background
        /// </summary>
        public void SetStyleInfo(BarOrientation o)
        {
            this.Orientation = o;
        }

        /// <summary>
        /// Sets the style that describes the background
        /// </summary>
        public void SetRenderer(IBackgroundStyle renderer)
        {
            this.backgroundRenderer = renderer;
        }

        /// <summary>
        /// Evaluates whether the background is painted transparently
        /// </summary>
        public override bool EvalTransparentPaint(LayoutProvider GdiPlane)
        {
            return GdiPlane.GetManualPaintSettings().EvalTransparentPaint(this.backgroundRenderer, this.ElementState);
        }
        /// <summary>
        /// Layouts the control
        /// </summary>
        public override void Layout(LayoutContext layoutContext)
        {
            if (layoutContext == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString2(252886));
            }
            // The rectangle is set before base.Layout runs, so the base layout sees the new
            // bounds.
            base.ClientRectangle = layoutContext.ToRectangle();

            base.Layout(layoutContext);
        }

        /// <summary>
        /// Draws the content
        /// </summary>
        public override void RenderBefore(PaintContext GdiPlane)
        {
            if (GdiPlane == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString2(252886));
            }
            // When the flag is set, the background is left unpainted and the cached picture is
            // kept unchanged.
            if (this.GetHasPaintedBack())
            {
                return;
            }
            // Any draw mode other than Paint skips drawing. backgroundRenderer must already be set
            // by SetRenderer, as it is used here without a null check.
            if (this.backgroundRenderer.GetBackDraw(this.ElementState) != BackDrawMode.Paint)
            {
                return;
            }

            // The path covers the whole client rectangle and lives only for this call; finally
            // releases it even when DrawBack throws.
            GraphicsPath bg = new GraphicsPath();

            try
            {
                bg.AddRectangle(this.ClientRectangle);

                // The previous picture goes in and the result is stored, so DrawBack decides
                // whether to reuse it; on an exception the stored picture stays as it was.
                Picture = GdiPlane.GetManualPaintSettings().RenderStandardBack.DrawBack(GdiPlane, this.ClientRectangle, bg, this.backgroundRenderer, this.GetStyleInfo(), this.ElementState, this.Picture);
            }
            finally
            {
                if (bg != null)
                {
                    bg.Dispose();
                }
            }
        }
    }
}
