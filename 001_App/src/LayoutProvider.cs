using System;
using System.Drawing;
using System.Windows.Forms;
using Alignment;

/// <summary>
/// What an element is laid out and painted with: the control it sits on, a Graphics to measure or
/// draw with, the renderer and the bounds the layout gives it (LayoutContext and PaintContext).
/// </summary>
public class LayoutProvider : IDisposable
{
    private readonly Control control;
    private Graphics graphics;
    private bool ownsGraphics;
    private Rectangle bounds;
    private readonly Drawing2.GlyphRenderer renderer;

    protected LayoutProvider(Control control, Graphics graphics, Rectangle bounds, Drawing2.GlyphRenderer renderer)
    {
        this.control = control;
        this.graphics = graphics;
        this.bounds = bounds;
        this.renderer = renderer;
    }

    /// <summary>The style panel the element takes its style keys from (SetStyles).</summary>
    public Drawing.StyledPanel Panel { get; set; }

    public Drawing.StyledPanel Y4uIXJfxV3J
    {
        get { return Panel; }
        set { Panel = value; }
    }

    public Control Control
    {
        get { return control; }
    }

    public Graphics Graphics
    {
        get { return GetGraphics(); }
    }

    public Control GetControl()
    {
        return control;
    }

    public Control W5bqDS9OHaq()
    {
        return control;
    }

    /// <summary>The top-level control the element's control sits in.</summary>
    public Control GetOwnerControl()
    {
        Control owner = control;
        while (owner != null && owner.Parent != null)
            owner = owner.Parent;
        return owner;
    }

    /// <summary>The Graphics to draw or measure with; made from the control when none was given.</summary>
    public Graphics GetGraphics()
    {
        if (graphics == null && control != null && control.IsHandleCreated)
        {
            graphics = control.CreateGraphics();
            ownsGraphics = true;
        }
        if (graphics == null)
        {
            graphics = Graphics.FromImage(new Bitmap(1, 1));
            ownsGraphics = true;
        }
        return graphics;
    }

    public Graphics NJvqDdT5Co7()
    {
        return GetGraphics();
    }

    /// <summary>The renderer that draws this element.</summary>
    public ElementRenderers.RendererBase GetManualPaintSettings()
    {
        return renderer as ElementRenderers.RendererBase;
    }

    public ElementRenderers.RendererBase k0YqDZ2vUwq()
    {
        return GetManualPaintSettings();
    }

    public Drawing2.GlyphRenderer Renderer
    {
        get { return renderer; }
    }

    public Rectangle GetBounds()
    {
        return bounds;
    }

    public Rectangle YHbqDUvIfyB()
    {
        return bounds;
    }

    public Rectangle ToRectangle()
    {
        return bounds;
    }

    public Rectangle GetDisplayRectangle()
    {
        return control == null ? bounds : control.DisplayRectangle;
    }

    public void SetBounds(Rectangle value)
    {
        bounds = value;
    }

    public void cjlqD3LeZFS(Rectangle value)
    {
        bounds = value;
    }

    /// <summary>
    /// The rectangle an aligned colour or image is spread over: the element itself (Local), or
    /// the whole control/form client area.
    /// </summary>
    public Rectangle GetAlignedRectangle(BorderImageAlign align, Rectangle local)
    {
        switch (align)
        {
            case BorderImageAlign.Center:
            case BorderImageAlign.Stretch:
                return control == null ? local : control.ClientRectangle;
            default:
                return local;
        }
    }

    public Rectangle OpGqD4TGnbD(BorderImageAlign align, Rectangle local)
    {
        return GetAlignedRectangle(align, local);
    }

    public Rectangle GetAlignedBounds(BorderImageAlign align, Rectangle local)
    {
        return GetAlignedRectangle(align, local);
    }

    public Rectangle GetImageBounds(BorderImageAlign align, Rectangle local)
    {
        return GetAlignedRectangle(align, local);
    }

    public virtual void Dispose()
    {
        if (ownsGraphics && graphics != null)
        {
            graphics.Dispose();
            graphics = null;
            ownsGraphics = false;
        }
    }
}
