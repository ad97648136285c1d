using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElementRenderers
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
        public static void DrawImageEnable(PaintContexts.PaintContext context, Image image, Color transparent, Rectangle bounds, TextDrawing.BarOrientation orientation, ImageEffects.ImageEffectKind effect, Color remapFrom, Color remapTo)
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
                if (effect == ImageEffects.ImageEffectKind.Disabled)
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

        public static void Rqvrcd15Ku5(PaintContexts.PaintContext context, Image image, Color transparent, Rectangle bounds, TextDrawing.BarOrientation orientation, ImageEffects.ImageEffectKind effect, Color remapFrom, Color remapTo)
        {
            DrawImageEnable(context, image, transparent, bounds, orientation, effect, remapFrom, remapTo);
        }

        public virtual Padding GetTabBorderDisplayPadding(LayoutContexts.LayoutContext p0, BorderStyles.SeparatorInfo p1, Styling4.RenderContext p2, TextDrawing.BarOrientation p3, Chrome.BarPadding p4)
        {
            return Padding.Empty;
        }

        public virtual GraphicsPath GetTabBorderPath(PaintContexts.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, TextDrawing.BarOrientation p3, Styling4.RenderContext p4, Chrome.BarPadding p5)
        {
            return null;
        }

        public virtual GraphicsPath GetTabBackPath(PaintContexts.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, TextDrawing.BarOrientation p3, Styling4.RenderContext p4, Chrome.BarPadding p5)
        {
            return null;
        }

        public virtual void DrawTabBorder(PaintContexts.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, TextDrawing.BarOrientation p3, Styling4.RenderContext p4, Chrome.BarPadding p5)
        {
            
        }

        public virtual void DrawBorder(PaintContexts.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, TextDrawing.BarOrientation p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual IDisposable DrawBack(PaintContexts.PaintContext p0, Rectangle p1, GraphicsPath p2, BackgroundProperties.IBackgroundStyle p3, TextDrawing.BarOrientation p4, Styling4.RenderContext p5, IDisposable p6)
        {
            return null;
        }

        public virtual Size GetContentPreferredSize(LayoutContexts.LayoutContext p0, ContentStyles2.ContentHandle p1, ImageProviders.ElementStyle p2, TextDrawing.BarOrientation p3, bool p4, Styling4.RenderContext p5, bool p6)
        {
            return Size.Empty;
        }

        public virtual IDisposable DrawRibbonBack(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, Styling4.RenderContext p3, RibbonBackColors.RibbonColorScheme p4, TextDrawing.BarOrientation p5, bool p6, IDisposable p7)
        {
            return null;
        }

        public virtual IDisposable DrawRibbonTabContextTitle(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, RibbonColorTables.RibbonColorTable p3, RibbonBackColors.RibbonColorScheme p4, IDisposable p5)
        {
            return null;
        }

        public virtual IDisposable DrawRibbonApplicationButton(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, Styling4.RenderContext p3, RibbonBackColors.RibbonColorScheme p4, IDisposable p5)
        {
            return null;
        }

        public virtual IDisposable DrawRibbonApplicationTab(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, Styling4.RenderContext p3, Color p4, Color p5, IDisposable p6)
        {
            return null;
        }

        public virtual void DrawRibbonClusterEdge(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, BackgroundProperties.IBackgroundStyle p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual void DrawSeparator(PaintContexts.PaintContext p0, Rectangle p1, BackgroundProperties.IBackgroundStyle p2, BorderStyles.SeparatorInfo p3, Orientation p4, Styling4.RenderContext p5, bool p6)
        {
            
        }

        public virtual Size GetCheckBoxPreferredSize(LayoutContexts.LayoutContext p0, PaletteInterfaces.BaseRenderer p1, bool p2, CheckState p3, bool p4, bool p5)
        {
            return Size.Empty;
        }

        public virtual void DrawCheckBox(PaintContexts.PaintContext p0, Rectangle p1, PaletteInterfaces.BaseRenderer p2, bool p3, CheckState p4, bool p5, bool p6)
        {
            
        }

        public virtual Size GetRadioButtonPreferredSize(LayoutContexts.LayoutContext p0, PaletteInterfaces.BaseRenderer p1, bool p2, bool p3, bool p4, bool p5)
        {
            return Size.Empty;
        }

        public virtual void DrawRadioButton(PaintContexts.PaintContext p0, Rectangle p1, PaletteInterfaces.BaseRenderer p2, bool p3, bool p4, bool p5, bool p6)
        {
            
        }

        public virtual Size GetDropDownButtonPreferredSize(LayoutContexts.LayoutContext p0, PaletteInterfaces.BaseRenderer p1, Styling4.RenderContext p2, TextDrawing.BarOrientation p3)
        {
            return Size.Empty;
        }

        public virtual IDisposable LayoutContent(LayoutContexts.LayoutContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, ImageProviders.ElementStyle p3, TextDrawing.BarOrientation p4, bool p5, Styling4.RenderContext p6, bool p7)
        {
            return null;
        }

        public virtual void DrawContent(PaintContexts.PaintContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, IDisposable p3, TextDrawing.BarOrientation p4, bool p5, Styling4.RenderContext p6, bool p7, bool p8)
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

        public virtual void DrawRibbonContextArrow(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, RibbonColorTables.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual void DrawRibbonOverflow(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, RibbonColorTables.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual void DrawRibbonGroupSeparator(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, RibbonColorTables.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual Rectangle DrawGridSortGlyph(PaintContexts.PaintContext p0, SortOrder p1, Rectangle p2, ContentStyles2.ContentHandle p3, Styling4.RenderContext p4, bool p5)
        {
            return Rectangle.Empty;
        }

        public virtual Rectangle DrawGridRowGlyph(PaintContexts.PaintContext p0, RowHeaderGlyphs.GridRowGlyphKind p1, Rectangle p2, ContentStyles2.ContentHandle p3, Styling4.RenderContext p4, bool p5)
        {
            return Rectangle.Empty;
        }

        public virtual Rectangle DrawGridErrorGlyph(PaintContexts.PaintContext p0, Rectangle p1, Styling4.RenderContext p2, bool p3)
        {
            return Rectangle.Empty;
        }

        public virtual void DrawDragDropSolidGlyph(PaintContexts.PaintContext p0, Rectangle p1, DragDrop.IDragDropPalette p2)
        {
            
        }

        public virtual void MeasureDragDropDockingGlyph(Ui.Regions.RegionFlags p0, DragDrop.IDragDropPalette p1, Drawing2.DockPosition p2)
        {
            
        }

        public virtual void DrawDragDropDockingGlyph(PaintContexts.PaintContext p0, Ui.Regions.RegionFlags p1, DragDrop.IDragDropPalette p2, Drawing2.DockPosition p3)
        {
            
        }

        public virtual ToolStripRenderer RenderToolStrip(PaletteInterfaces.BaseRenderer p0)
        {
            return null;
        }

        public virtual Padding GetBorderRawPadding(BorderStyles.SeparatorInfo p0, Styling4.RenderContext p1, TextDrawing.BarOrientation p2)
        {
            return Padding.Empty;
        }

        public virtual Padding GetBorderDisplayPadding(BorderStyles.SeparatorInfo p0, Styling4.RenderContext p1, TextDrawing.BarOrientation p2)
        {
            return Padding.Empty;
        }

        public virtual GraphicsPath GetOutsideBorderPath(PaintContexts.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, TextDrawing.BarOrientation p3, Styling4.RenderContext p4)
        {
            return null;
        }

        public virtual GraphicsPath GetBorderPath(PaintContexts.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, TextDrawing.BarOrientation p3, Styling4.RenderContext p4)
        {
            return null;
        }

        public virtual GraphicsPath GetBackPath(PaintContexts.PaintContext p0, Rectangle p1, BorderStyles.SeparatorInfo p2, TextDrawing.BarOrientation p3, Styling4.RenderContext p4)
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

        public virtual void DrawTrackTicksGlyph(PaintContexts.PaintContext p0, Styling4.RenderContext p1, Palettes.IElementPalette p2, Rectangle p3, Orientation p4, bool p5, Size p6, int p7, int p8)
        {
            
        }

        public virtual void DrawTrackGlyph(PaintContexts.PaintContext p0, Styling4.RenderContext p1, Palettes.IElementPalette p2, Rectangle p3, Orientation p4, bool p5)
        {
            
        }

        public virtual void DrawTrackPositionGlyph(PaintContexts.PaintContext p0, Styling4.RenderContext p1, Palettes.IElementPalette p2, Rectangle p3, Orientation p4, TickStyle p5)
        {
            
        }

        public virtual void DrawDropDownButton(PaintContexts.PaintContext p0, Rectangle p1, PaletteInterfaces.BaseRenderer p2, Styling4.RenderContext p3, TextDrawing.BarOrientation p4)
        {
            
        }

        public virtual void DrawInputControlNumericUpGlyph(PaintContexts.PaintContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, Styling4.RenderContext p3)
        {
            
        }

        public virtual void DrawInputControlNumericDownGlyph(PaintContexts.PaintContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, Styling4.RenderContext p3)
        {
            
        }

        public virtual void DrawInputControlDropDownGlyph(PaintContexts.PaintContext p0, Rectangle p1, ContentStyles2.ContentHandle p2, Styling4.RenderContext p3)
        {
            
        }

        public virtual void DrawRibbonDialogBoxLauncher(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, RibbonColorTables.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }

        public virtual void DrawRibbonDropArrow(RibbonDrawStates.ControlState p0, PaintContexts.PaintContext p1, Rectangle p2, RibbonColorTables.RibbonColorTable p3, Styling4.RenderContext p4)
        {
            
        }
    }
}
