using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QrvZsovGEs6bvkP12AZ
{
    /// <summary>
    /// The base of the renderer: draws an element's background, border and content, and the glyphs,
    /// from what its palette gives. Ribbon.Rendering.RibbonTabRenderer overrides these.
    /// </summary>
    public abstract class RendererBase : Drawing2.GlyphRenderer
    {
        /// <summary>The renderer that draws glyphs (this one).</summary>
        public RendererBase RenderGlyph
        {
            get { return this; }
        }

        /// <summary>The renderer that draws standard borders (this one).</summary>
        public RendererBase RenderStandardBorder
        {
            get { return this; }
        }

        /// <summary>The renderer that draws standard backgrounds (this one).</summary>
        public RendererBase RenderStandardBack
        {
            get { return this; }
        }

        /// <summary>
        /// Draws an image into the bounds with the palette's effect: the transparent colour keyed out,
        /// one colour remapped to another, and disabled images drawn in grey.
        /// </summary>
        public static void DrawImageEnable(doDbufffcqQ5ZwcELZ5s.PaintContext context, Image image, Color transparent, Rectangle bounds, gQqbOUWhRxOlrU4nNxr.BarOrientation orientation, oh4CBQ5HZGB1Ju8ZpuC.ImageEffectKind effect, Color remapFrom, Color remapTo)
        {
            if (image == null || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
            {
                if (transparent != Color.Empty)
                    attributes.SetColorKey(transparent, transparent);
                if (remapFrom != Color.Empty)
                {
                    System.Drawing.Imaging.ColorMap map = new System.Drawing.Imaging.ColorMap();
                    map.OldColor = remapFrom;
                    map.NewColor = remapTo;
                    attributes.SetRemapTable(new System.Drawing.Imaging.ColorMap[] { map });
                }
                if (effect == oh4CBQ5HZGB1Ju8ZpuC.ImageEffectKind.Disabled)
                {
                    attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(new float[][]
                    {
                        new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
                        new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                        new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                        new float[] { 0, 0, 0, 0.5f, 0 },
                        new float[] { 0, 0, 0, 0, 1 },
                    }));
                }
                context.GetGraphics().DrawImage(image, bounds, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        public static void Rqvrcd15Ku5(doDbufffcqQ5ZwcELZ5s.PaintContext context, Image image, Color transparent, Rectangle bounds, gQqbOUWhRxOlrU4nNxr.BarOrientation orientation, oh4CBQ5HZGB1Ju8ZpuC.ImageEffectKind effect, Color remapFrom, Color remapTo)
        {
            DrawImageEnable(context, image, transparent, bounds, orientation, effect, remapFrom, remapTo);
        }

        public virtual Padding GetTabBorderDisplayPadding(VRl2p4ffrhAjLTnvvphO.LayoutContext p0, BorderStyles.SeparatorInfo p1, Styling4.RenderContext p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3, Chrome.BarPadding p4)
        {
            return Padding.Empty;
        }

        public virtual GraphicsPath GetTabBorderPath(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3, Styling4.RenderContext p4, Chrome.BarPadding p5)
        {
            return null;
        }

        public virtual GraphicsPath GetTabBackPath(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3, Styling4.RenderContext p4, Chrome.BarPadding p5)
        {
            return null;
        }

        public virtual void DrawTabBorder(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3, Styling4.RenderContext p4, Chrome.BarPadding p5)
        {
            
        }

        public virtual void DrawBorder(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual IDisposable DrawBack(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, GraphicsPath p2, BackgroundProperties.IBackgroundStyle p3, gQqbOUWhRxOlrU4nNxr.BarOrientation p4, Styling4.RenderContext p5, IDisposable p6)
        {
            return null;
        }

        public virtual Size GetContentPreferredSize(VRl2p4ffrhAjLTnvvphO.LayoutContext p0, ContentStyles2.ContentHandle p1, ImageProviders.ElementStyle p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3, bool p4, Styling4.RenderContext p5, bool p6)
        {
            return Size.Empty;
        }

        public virtual IDisposable DrawRibbonBack(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, Styling4.RenderContext p3, aGjc4tjpovoKS0kF8sa.RibbonColorScheme p4, gQqbOUWhRxOlrU4nNxr.BarOrientation p5, bool p6, IDisposable p7)
        {
            return null;
        }

        public virtual IDisposable DrawRibbonTabContextTitle(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, n6OfA86J18KlpdU22bs.RibbonColorTable p3, aGjc4tjpovoKS0kF8sa.RibbonColorScheme p4, IDisposable p5)
        {
            return null;
        }

        public virtual IDisposable DrawRibbonApplicationButton(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, Styling4.RenderContext p3, aGjc4tjpovoKS0kF8sa.RibbonColorScheme p4, IDisposable p5)
        {
            return null;
        }

        public virtual IDisposable DrawRibbonApplicationTab(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, Styling4.RenderContext p3, Color p4, Color p5, IDisposable p6)
        {
            return null;
        }

        public virtual void DrawRibbonClusterEdge(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, BackgroundProperties.IBackgroundStyle p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual void DrawSeparator(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, BackgroundProperties.IBackgroundStyle p2, BorderStyles.SeparatorInfo p3, Orientation p4, Styling4.RenderContext p5, bool p6)
        {
            
        }

        public virtual Size GetCheckBoxPreferredSize(VRl2p4ffrhAjLTnvvphO.LayoutContext p0, cfXpWF6ucnioe6drffP.BaseRenderer p1, bool p2, CheckState p3, bool p4, bool p5)
        {
            return Size.Empty;
        }

        public virtual void DrawCheckBox(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, cfXpWF6ucnioe6drffP.BaseRenderer p2, bool p3, CheckState p4, bool p5, bool p6)
        {
            
        }

        public virtual Size GetRadioButtonPreferredSize(VRl2p4ffrhAjLTnvvphO.LayoutContext p0, cfXpWF6ucnioe6drffP.BaseRenderer p1, bool p2, bool p3, bool p4, bool p5)
        {
            return Size.Empty;
        }

        public virtual void DrawRadioButton(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, cfXpWF6ucnioe6drffP.BaseRenderer p2, bool p3, bool p4, bool p5, bool p6)
        {
            
        }

        public virtual Size GetDropDownButtonPreferredSize(VRl2p4ffrhAjLTnvvphO.LayoutContext p0, cfXpWF6ucnioe6drffP.BaseRenderer p1, Styling4.RenderContext p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3)
        {
            return Size.Empty;
        }

        public virtual IDisposable LayoutContent(VRl2p4ffrhAjLTnvvphO.LayoutContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, ImageProviders.ElementStyle p3, gQqbOUWhRxOlrU4nNxr.BarOrientation p4, bool p5, Styling4.RenderContext p6, bool p7)
        {
            return null;
        }

        public virtual void DrawContent(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, IDisposable p3, gQqbOUWhRxOlrU4nNxr.BarOrientation p4, bool p5, Styling4.RenderContext p6, bool p7, bool p8)
        {
            
        }

        public virtual bool GetContentImageDisplayed(IDisposable p0)
        {
            return false;
        }

        public virtual Rectangle GetContentImageRectangle(IDisposable p0)
        {
            return Rectangle.Empty;
        }

        public virtual bool GetContentShortTextDisplayed(IDisposable p0)
        {
            return false;
        }

        public virtual Rectangle GetContentShortTextRectangle(IDisposable p0)
        {
            return Rectangle.Empty;
        }

        public virtual bool GetContentLongTextDisplayed(IDisposable p0)
        {
            return false;
        }

        public virtual Rectangle GetContentLongTextRectangle(IDisposable p0)
        {
            return Rectangle.Empty;
        }

        public virtual bool GetTabBorderLeftDrawing(Chrome.BarPadding p0)
        {
            return false;
        }

        public virtual int GetTabBorderSpacingGap(Chrome.BarPadding p0)
        {
            return 0;
        }

        public virtual void DrawRibbonContextArrow(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, n6OfA86J18KlpdU22bs.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual void DrawRibbonOverflow(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, n6OfA86J18KlpdU22bs.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual void DrawRibbonGroupSeparator(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, n6OfA86J18KlpdU22bs.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual Rectangle DrawGridSortGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, SortOrder p1, Rectangle p2, ContentStyles2.ContentHandle p3, Styling4.RenderContext p4, bool p5)
        {
            return Rectangle.Empty;
        }

        public virtual Rectangle DrawGridRowGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, uyjxIWWbyL0NdHqSIth.GridRowGlyphKind p1, Rectangle p2, ContentStyles2.ContentHandle p3, Styling4.RenderContext p4, bool p5)
        {
            return Rectangle.Empty;
        }

        public virtual Rectangle DrawGridErrorGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, Styling4.RenderContext p2, bool p3)
        {
            return Rectangle.Empty;
        }

        public virtual void DrawDragDropSolidGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, DragDrop.IDragDropPalette p2)
        {
            
        }

        public virtual void MeasureDragDropDockingGlyph(Ui.Regions.RegionFlags p0, DragDrop.IDragDropPalette p1, Drawing2.DockPosition p2)
        {
            
        }

        public virtual void DrawDragDropDockingGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Ui.Regions.RegionFlags p1, DragDrop.IDragDropPalette p2, Drawing2.DockPosition p3)
        {
            
        }

        public virtual ToolStripRenderer RenderToolStrip(cfXpWF6ucnioe6drffP.BaseRenderer p0)
        {
            return null;
        }

        public virtual Padding GetBorderRawPadding(BorderStyles.SeparatorInfo p0, Styling4.RenderContext p1, gQqbOUWhRxOlrU4nNxr.BarOrientation p2)
        {
            return Padding.Empty;
        }

        public virtual Padding GetBorderDisplayPadding(BorderStyles.SeparatorInfo p0, Styling4.RenderContext p1, gQqbOUWhRxOlrU4nNxr.BarOrientation p2)
        {
            return Padding.Empty;
        }

        public virtual GraphicsPath GetOutsideBorderPath(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3, Styling4.RenderContext p4)
        {
            return null;
        }

        public virtual GraphicsPath GetBorderPath(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3, Styling4.RenderContext p4)
        {
            return null;
        }

        public virtual GraphicsPath GetBackPath(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, gQqbOUWhRxOlrU4nNxr.BarOrientation p3, Styling4.RenderContext p4)
        {
            return null;
        }

        public virtual bool EvalTransparentPaint(BackgroundProperties.IBackgroundStyle p0, Styling4.RenderContext p1)
        {
            return false;
        }

        public virtual bool EvalTransparentPaint(BackgroundProperties.IBackgroundStyle p0, BorderStyles.SeparatorInfo p1, Styling4.RenderContext p2)
        {
            return false;
        }

        public virtual void DrawTrackTicksGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Styling4.RenderContext p1, Palettes.IElementPalette p2, Rectangle p3, Orientation p4, bool p5, Size p6, int p7, int p8)
        {
            
        }

        public virtual void DrawTrackGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Styling4.RenderContext p1, Palettes.IElementPalette p2, Rectangle p3, Orientation p4, bool p5)
        {
            
        }

        public virtual void DrawTrackPositionGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Styling4.RenderContext p1, Palettes.IElementPalette p2, Rectangle p3, Orientation p4, TickStyle p5)
        {
            
        }

        public virtual void DrawDropDownButton(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, cfXpWF6ucnioe6drffP.BaseRenderer p2, Styling4.RenderContext p3, gQqbOUWhRxOlrU4nNxr.BarOrientation p4)
        {
            
        }

        public virtual void DrawInputControlNumericUpGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, Styling4.RenderContext p3)
        {
            
        }

        public virtual void DrawInputControlNumericDownGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, Styling4.RenderContext p3)
        {
            
        }

        public virtual void DrawInputControlDropDownGlyph(doDbufffcqQ5ZwcELZ5s.PaintContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, Styling4.RenderContext p3)
        {
            
        }

        public virtual void DrawRibbonDialogBoxLauncher(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, n6OfA86J18KlpdU22bs.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual void DrawRibbonDropArrow(jwLxBwxhlwIiepfCK3Z.ControlState p0, doDbufffcqQ5ZwcELZ5s.PaintContext p1, Rectangle p2, n6OfA86J18KlpdU22bs.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }
    }
}
