using System.ComponentModel;
using System.Drawing;
using Alignment;
using BackgroundProperties;
using Chrome;
using Hit;
using ImageStyles;
using Site;
using Styles3;
using Styling4;

/// <summary>
/// The background settings of an element: each value set here overrides the one the inherited
/// source (a palette redirect) gives; a value left at Inherit/Empty/-1 comes from that source.
/// </summary>
public class BackgroundStyle : Widgets2.AppearanceBase, IBackgroundStyle
{
    private IBackgroundStyle inherit;
    private BackDrawMode draw = BackDrawMode.Inherit;
    private GraphicsHint graphicsHint = GraphicsHint.Inherit;
    private Color color1 = Color.Empty;
    private Color color2 = Color.Empty;
    private BackColorStyle colorStyle = BackColorStyle.Inherit;
    private BorderImageAlign colorAlign = BorderImageAlign.Inherit;
    private float colorAngle = -1f;
    private Image image;
    private ImageStyle2 imageStyle = ImageStyle2.Inherit;
    private BorderImageAlign imageAlign = BorderImageAlign.Inherit;

    public BackgroundStyle()
    {
    }

    public BackgroundStyle(IBackgroundStyle inherit, StyleOwner owner)
        : base(owner)
    {
        this.inherit = inherit;
    }

    [Browsable(false)]
    public override bool IsDefault
    {
        get
        {
            return draw == BackDrawMode.Inherit && graphicsHint == GraphicsHint.Inherit && color1 == Color.Empty
                && color2 == Color.Empty && colorStyle == BackColorStyle.Inherit && colorAlign == BorderImageAlign.Inherit
                && colorAngle == -1f && image == null && imageStyle == ImageStyle2.Inherit && imageAlign == BorderImageAlign.Inherit;
        }
    }

    /// <summary>Where the values not set here come from.</summary>
    public void SetInherit(IBackgroundStyle value)
    {
        inherit = value;
    }

    /// <summary>Tells the owner a value changed.</summary>
    protected void onChanged(bool needLayout)
    {
        OnInitialized(needLayout);
    }

    [DefaultValue(typeof(BackDrawMode), "Inherit")]
    public BackDrawMode Draw
    {
        get { return draw; }
        set { if (draw != value) { draw = value; onChanged(false); } }
    }

    [DefaultValue(typeof(GraphicsHint), "Inherit")]
    public GraphicsHint GraphicsHint
    {
        get { return graphicsHint; }
        set { if (graphicsHint != value) { graphicsHint = value; onChanged(false); } }
    }

    public Color Color1
    {
        get { return color1; }
        set { if (color1 != value) { color1 = value; onChanged(false); } }
    }

    public Color Color2
    {
        get { return color2; }
        set { if (color2 != value) { color2 = value; onChanged(false); } }
    }

    [DefaultValue(typeof(BackColorStyle), "Inherit")]
    public BackColorStyle ColorStyle
    {
        get { return colorStyle; }
        set { if (colorStyle != value) { colorStyle = value; onChanged(false); } }
    }

    [DefaultValue(typeof(BorderImageAlign), "Inherit")]
    public BorderImageAlign ColorAlign
    {
        get { return colorAlign; }
        set { if (colorAlign != value) { colorAlign = value; onChanged(false); } }
    }

    [DefaultValue(-1f)]
    public float ColorAngle
    {
        get { return colorAngle; }
        set { if (colorAngle != value) { colorAngle = value; onChanged(false); } }
    }

    [DefaultValue(null)]
    public Image Image
    {
        get { return image; }
        set { if (image != value) { image = value; onChanged(false); } }
    }

    [DefaultValue(typeof(ImageStyle2), "Inherit")]
    public ImageStyle2 ImageStyle
    {
        get { return imageStyle; }
        set { if (imageStyle != value) { imageStyle = value; onChanged(false); } }
    }

    [DefaultValue(typeof(BorderImageAlign), "Inherit")]
    public BorderImageAlign ImageAlign
    {
        get { return imageAlign; }
        set { if (imageAlign != value) { imageAlign = value; onChanged(false); } }
    }

    public BackDrawMode GetBackDraw(RenderContext state)
    {
        return draw != BackDrawMode.Inherit || inherit == null ? draw : inherit.GetBackDraw(state);
    }

    public GraphicsHint GetBackGraphicsHint(RenderContext state)
    {
        return graphicsHint != GraphicsHint.Inherit || inherit == null ? graphicsHint : inherit.GetBackGraphicsHint(state);
    }

    public Color GetBackColor1(RenderContext state)
    {
        return color1 != Color.Empty || inherit == null ? color1 : inherit.GetBackColor1(state);
    }

    public Color GetBackColor2(RenderContext state)
    {
        return color2 != Color.Empty || inherit == null ? color2 : inherit.GetBackColor2(state);
    }

    public BackColorStyle GetBackColorStyle(RenderContext state)
    {
        return colorStyle != BackColorStyle.Inherit || inherit == null ? colorStyle : inherit.GetBackColorStyle(state);
    }

    public BorderImageAlign GetBackColorAlign(RenderContext state)
    {
        return colorAlign != BorderImageAlign.Inherit || inherit == null ? colorAlign : inherit.GetBackColorAlign(state);
    }

    public float GetBackColorAngle(RenderContext state)
    {
        return colorAngle != -1f || inherit == null ? colorAngle : inherit.GetBackColorAngle(state);
    }

    public Image GetBackImage(RenderContext state)
    {
        return image != null || inherit == null ? image : inherit.GetBackImage(state);
    }

    public ImageStyle2 GetBackImageStyle(RenderContext state)
    {
        return imageStyle != ImageStyle2.Inherit || inherit == null ? imageStyle : inherit.GetBackImageStyle(state);
    }

    public BorderImageAlign GetBackImageAlign(RenderContext state)
    {
        return imageAlign != BorderImageAlign.Inherit || inherit == null ? imageAlign : inherit.GetBackImageAlign(state);
    }

    /// <summary>Takes every value the source gives for the state (so this style no longer inherits).</summary>
    public void Apply(RenderContext state)
    {
        Draw = GetBackDraw(state);
        GraphicsHint = GetBackGraphicsHint(state);
        Color1 = GetBackColor1(state);
        Color2 = GetBackColor2(state);
        ColorStyle = GetBackColorStyle(state);
        ColorAlign = GetBackColorAlign(state);
        ColorAngle = GetBackColorAngle(state);
        Image = GetBackImage(state);
        ImageStyle = GetBackImageStyle(state);
        ImageAlign = GetBackImageAlign(state);
    }

    public void WpqrTxbxJsJ(RenderContext state)
    {
        Apply(state);
    }

    /// <summary>Copies the values another background gives for the normal state.</summary>
    public void CopyFrom(IBackgroundStyle source)
    {
        if (source == null)
            return;
        RenderContext state = RenderContext.Normal;
        Draw = source.GetBackDraw(state);
        GraphicsHint = source.GetBackGraphicsHint(state);
        Color1 = source.GetBackColor1(state);
        Color2 = source.GetBackColor2(state);
        ColorStyle = source.GetBackColorStyle(state);
        ColorAlign = source.GetBackColorAlign(state);
        ColorAngle = source.GetBackColorAngle(state);
        Image = source.GetBackImage(state);
        ImageStyle = source.GetBackImageStyle(state);
        ImageAlign = source.GetBackImageAlign(state);
    }

    public void uBPrTawY22S(IBackgroundStyle source)
    {
        CopyFrom(source);
    }
}
