/*
 * Holds a panel's three style parts (background, border and content) and exposes them to a
 * property designer and to the ComponentBase interface. Each part is built around a holder object
 * that keeps the style enum value for that part, and the enum setters write into those holders.
 * Render arguments reach the holders through ApplyStyles. A render context reaches the three
 * parts, in background, border, content order, through ApplyLayeredStyle. Presets and display
 * modes are turned into the three enum values and applied together through SetStyles.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ContentStyles2;
using ContentSettings;
using BorderStyles;
using Rendering.Borders;
using StyleParts;
using Site;

using BackgroundProperties;
using ContentModel2;
using ControlModel;
using ElementKinds;
using Eventing;
using Painting2;
using Styling4;
using Widgets2;


namespace Drawing
{
	public partial class StyledPanel : AppearanceBase, ComponentBase
{
    /// <summary>
    /// Each of these three part objects wraps one of the holder fields below and is what the Back,
    /// BorderStyle and Content properties return.
    /// </summary>
    private BackgroundStyle background;
    private BorderStyle2 border;
    private ContentStyle content;
    /// <summary>
    /// Holders keep the enum value for each part; the BackStyleValue, ContentStyleValue and
    /// TextStyle setters write here.
    /// </summary>
    private BackStyleHolder backStyleHolder;
    private ContentStyleHolder contentStyleHolder;
    private DetailStyle detailStyle;

    /// <summary>
    /// The explicit interface members go through the alias properties, so they hand out the same
    /// part objects the public properties return.
    /// </summary>
    IBackgroundStyle ComponentBase.BackgroundInfo
    {
        get { return BackAlias; }
    }

    SeparatorInfo ComponentBase.BorderInfo
    {
        get { return BorderStyleAlias; }
    }

    ContentHandle ComponentBase.ContentInfo
    {
        get { return ContentAlias; }
    }

    /// <summary>
    /// Each of the three parts asks the palette (through the redirect) for its own element kind, and
    /// a value set on a part overrides what the palette gives.
    /// </summary>
    public StyledPanel(RenderArgs args, BackStyle backStyle, BorderPart borderPart, ContentKind contentKind, StyleOwner owner)
        : base(owner)
    {
        // Holders must be created before the parts, because each part receives its holder in its
        // constructor and would otherwise get null.
        backStyleHolder = new BackStyleHolder(args, backStyle);
        contentStyleHolder = new ContentStyleHolder(args, borderPart);
        detailStyle = new DetailStyle(args, contentKind);
        background = new BackgroundStyle(backStyleHolder, owner);
        border = new BorderStyle2(contentStyleHolder, owner);
        content = new ContentStyle(detailStyle, owner);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StyledPanel(BackStyle backStyle, BorderPart borderPart, ContentKind contentKind) : this(null, backStyle, borderPart, contentKind, null)
    {
        InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StyledPanel(RenderArgs args, BackStyle backStyle, BorderPart borderPart, ContentKind contentKind) : this(args, backStyle, borderPart, contentKind, null)
    {
        InitializeComponent();
    }

    [System.ComponentModel.Browsable(false)]
    public override bool IsDefault
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // True only when all three parts report default; && stops at the first part that is
            // not default.
            return Back.IsDefault && BorderStyle.IsDefault && IsDefaultValue((Content));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void ApplyStyles(RenderArgs args)
    {
        backStyleHolder.FPJIQV6SJxh(args);
        contentStyleHolder.PugIQW6eqA7(args);
        detailStyle.K53I6zvmtcl(args);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetStyles(BackStyle backStyle, BorderPart borderPart, ContentKind contentKind)
    {
        // The border-part value goes to ContentStyleValue, which is backed by the holder the
        // border part wraps.
        BackStyleValue = backStyle;
        ContentStyleValue = borderPart;
        TextStyle = contentKind;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ApplyStylePreset(PageState preset)
    {
        // Accepts 0 through 18 inclusive; any other value returns without touching the styles.
        // Within range, the same integer is cast to all three enums, so preset 5 sets all three
        // parts to 5.
        int index = (int)preset;
        if (index < 0 || index > 18)
        {
            return;
        }

        SetStyles((BackStyle)index, (BorderPart)index, (ContentKind)index);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ApplyStateStyles(DisplayMode mode)
    {
        // Accepts 0 through 7; each enum then gets its own fixed offset. For mode 2 this sets
        // BackStyle 51, BorderPart 48 and ContentKind 35.
        int index = (int)mode;
        if (index < 0 || index > 7)
        {
            return;
        }

        SetStyles((BackStyle)(49 + index), (BorderPart)(46 + index), (ContentKind)(33 + index));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ApplyLayeredStyle(RenderContext context)
    {
        // Runs the background through the static helper, then the border, then the content, all
        // with the same context.
        ApplyBackStyle(background, context);
        border.wZrrVeNegkc(context);
        content.lu3W5eJuPJq(context);
    }

    [Appearance]
    [Category("Visuals")]
    [Description("Overrides for defining background appearance.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public BackgroundStyle Back
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return background;
        }
    }

    /// <summary>
    /// Found by name by designer serialization; it writes Back out only when the background differs
    /// from its default. ShouldSerializeBorderStyle and ShouldSerializeContent do the same for
    /// their parts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool ShouldSerializeBack()
    {
        return !background.IsDefault;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IBackgroundStyle BackAlias
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return Back;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public BackStyle BackStyleValue
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Reads the background style straight from its holder; the setter writes through the
            // static helper.
            return backStyleHolder.Style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            SetBackStyleValue(backStyleHolder, value);
        }
    }

    [Appearance]
    [Category("Visuals")]
    [Description("Overrides for defining border appearance.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public BorderStyle2 BorderStyle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return border;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool ShouldSerializeBorderStyle()
    {
        return !border.IsDefault;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public SeparatorInfo BorderStyleAlias
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return BorderStyle;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public BorderPart ContentStyleValue
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return contentStyleHolder.Style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            SetContentStyleValue(contentStyleHolder, value);
        }
    }

    [Appearance]
    [Category("Visuals")]
    [Description("Overrides for defining content appearance.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public ContentStyle Content
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return content;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool ShouldSerializeContent()
    {
        return !content.IsDefault;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ContentHandle ContentAlias
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return Content;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ContentKind TextStyle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // The getter reads through GetTextStyle, while the setter writes the detail holder
            // directly; both touch the same Style value.
            return GetTextStyle(detailStyle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            detailStyle.Style = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void OnStyleChanged(object sender, bool changed)
    {
        // Forwards only the changed flag to MIWrqDEVcyq; the sender is not used.
        MIWrqDEVcyq(changed);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeComponent()
    {
        Diagnostics2.Startup2.Log();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsDefaultValue(object target)
    {
        // The cast throws InvalidCastException if the argument is not an AppearanceBase; IsDefault
        // passes Content here.
        return ((AppearanceBase)target).IsDefault;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ApplyBackStyle(object target, RenderContext context)
    {
        ((BackgroundStyle)target).WpqrTxbxJsJ(context);
    }

    /// <summary>
    /// The helpers below take object and cast to the concrete holder or part type, so a wrong
    /// argument type fails at run time rather than at compile time.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBackStyleValue(object target, BackStyle value)
    {
        ((BackStyleHolder)target).Style = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetContentStyleValue(object target, BorderPart value)
    {
        ((ContentStyleHolder)target).Style = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static ContentKind GetTextStyle(object target)
    {
        return ((DetailStyle)target).Style;
    }
}
}
