/*
 * A content panel that styles itself from a render context. ApplyContent reads each setting
 * through the inherited GetContent* getters and writes it, in a fixed order, to the draw mode,
 * every ShortText property, the matching LongText properties, and then Padding and AdjacentGap.
 * Writes go either directly through properties or through the static helpers at the end, which
 * cast an object target and assign one property. The helpers are keyed by property, not by part,
 * so several named for ShortText are also called on LongText. The DrawFocus and Image overrides
 * only forward to the base and hide those members from the designer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NEq0pk5eKAmlyaRFkd1;
using GcQqgUC0OsKAvrXPI39;
using Chrome;
using Layout2;
using m99gMM54dVqTk8as4Ub;
using Alignment;
using ContentSettings;
using TextTrimming;
using TrackParts;

namespace Content.Panels
{
    public class ContentPanel : ContentStyle
    {
        #region Methods([M])

        /// <summary>
        /// A null handle and a null style owner are forwarded through the one-argument constructor
        /// to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ContentPanel() : this(null, null)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ContentPanel(lab06bjtM8oFEsgCTPT.ContentHandle a)
            : this(a, null)
        {

        }

        /// <summary>
        /// Both arguments go unchanged to ContentStyle; this class declares no fields, and
        /// CompactContentPanel constructs through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ContentPanel(lab06bjtM8oFEsgCTPT.ContentHandle a, HitTestEvents.StyleOwner b)
            : base(a, b)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ApplyContent(Styling4.RenderContext vmain)
        {
            // The order is Draw, then the ShortText group, then LongText in the same property
            // order, then Padding and AdjacentGap. CompactContentPanel overrides this method
            // without calling it, so only this version sets LongText and AdjacentGap.
            this.Draw = GetContentDraw(vmain);

            ShortText.Font = GetContentShortTextFont(vmain);
            // SetShortTextHint only casts its target to TextPart, so it serves LongText below as
            // well; GetShortText(this) returns the same part as ShortText.
            SetShortTextHint(this.ShortText, GetContentShortTextHint(vmain));
            ((TextPart)GetShortText(this)).Prefix = GetContentShortTextPrefix(vmain);
            ShortText.Trim = GetContentShortTextTrim(vmain);
            ShortText.TextH = GetContentShortTextH(vmain);
            SetShortTextTextV(ShortText, GetContentShortTextV(vmain));
            ShortText.MultiLineH = GetContentShortTextMultiLineH(vmain);
            ShortText.MultiLine = GetContentShortTextMultiLine(vmain);
            ShortText.Color1 = GetContentShortTextColor1(vmain);
            SetShortTextColor2(ShortText, GetContentShortTextColor2(vmain));
            ((TextPart)GetShortText(this)).ColorStyle = GetContentShortTextColorStyle(vmain);
            ((TextPart)GetShortText(this)).ColorAlign = GetContentShortTextColorAlign(vmain);
            SetShortTextColorAngle(GetShortText(this), GetContentShortTextColorAngle(vmain));
            ((TextPart)GetShortText(this)).Image = GetContentShortTextImage(vmain);
            ((TextPart)GetShortText(this)).ImageStyle = GetContentShortTextImageStyle(vmain);
            SetShortTextImageAlign(GetShortText(this), GetContentShortTextImageAlign(vmain));

            // LongText is styled with the same sequence. SetShortTextFont, SetShortTextHint and
            // SetShortTextImageAlign are used on it because they accept any TextPart.
            SetShortTextFont(LongText, GetContentLongTextFont(vmain));
            SetShortTextHint(GetLongText(this), GetContentLongTextHint(vmain));
            SetLongTextPrefix(LongText, GetContentLongTextPrefix(vmain));
            SetLongTextTrim(GetLongText(this), GetContentLongTextTrim(vmain));
            LongText.TextH = GetContentLongTextH(vmain);
            ((TextPart)GetLongText(this)).TextV = GetContentLongTextV(vmain);
            SetLongTextMultiLineH(GetLongText(this), GetContentLongTextMultiLineH(vmain));
            LongText.MultiLine = GetContentLongTextMultiLine(vmain);
            SetLongTextColor1(LongText, GetContentLongTextColor1(vmain));
            LongText.Color2 = GetContentLongTextColor2(vmain);
            LongText.ColorStyle = GetContentLongTextColorStyle(vmain);
            SetLongTextColorAlign(GetLongText(this), GetContentLongTextColorAlign(vmain));
            LongText.ColorAngle = GetContentLongTextColorAngle(vmain);
            // The image is passed as object and cast to System.Drawing.Image inside
            // SetLongTextImage; a value of another type throws InvalidCastException.
            SetLongTextImage(LongText, GetContentLongTextImage(vmain));
            LongText.ImageStyle = GetContentLongTextImageStyle(vmain);
            SetShortTextImageAlign(LongText, GetContentLongTextImageAlign(vmain));

            // Panel-level spacing is applied after both text parts. Casting this to ContentStyle
            // inside the helpers always succeeds because ContentPanel derives from it.
            SetPadding(this, GetContentPadding(vmain));
            SetAdjacentGap(this, GetContentAdjacentGap(vmain));
        }

        #endregion

        #region Properties(P)

        /// <summary>
        /// The getter and setter forward to the base value unchanged and only attach attributes
        /// that hide DrawFocus from the property grid and IntelliSense; ApplyContent does not set
        /// it.
        /// </summary>
        [AppearanceAttribute(false)]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override BackDrawMode DrawFocus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.DrawFocus;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.DrawFocus = value;
            }
        }

        /// <summary>
        /// This get-only override returns the base value and is hidden from the designer like
        /// DrawFocus. ApplyContent sets ShortText.Image and LongText.Image, not this property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), AppearanceAttribute, Browsable(false)]
        public override fAJH9ICbvWFYmps56Dh.B5JfThC6Ek3Ue2kboiI Image
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Image;
            }
        }

        #endregion

        #region Inner

        /// <summary>
        /// Each helper below casts its object target and assigns one property. A target of the
        /// wrong type throws InvalidCastException, and a null target throws NullReferenceException;
        /// NoInlining keeps the JIT from inlining them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextHint(object a, TextHintKind b)
        {
            ((TextPart)a).Hint = b;
        }

        /// <summary>
        /// Returns ShortText as object; callers cast it back to TextPart or pass it to the setters
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShortText(object a)
        {
            return ((ContentStyle)a).ShortText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextTextV(object a, ShortTextResult b)
        {
            ((TextPart)a).TextV = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextColor2(object a, Color b)
        {
            ((TextPart)a).Color2 = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextColorAngle(object a, float b)
        {
            ((TextPart)a).ColorAngle = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextImageAlign(object a, BorderImageAlign b)
        {
            ((TextPart)a).ImageAlign = b;
        }

        /// <summary>
        /// Though named for ShortText, ApplyContent also applies this helper to LongText. The value
        /// is cast to Font, so null passes through and a non-Font throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextFont(object a, object b)
        {
            ((TextPart)a).Font = (Font)b;
        }

        /// <summary>
        /// The LongText counterpart of GetShortText, returning the part as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLongText(object a)
        {
            return ((ContentStyle)a).LongText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLongTextPrefix(object a, PrefixResult b)
        {
            ((TextPart)a).Prefix = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLongTextTrim(object a, TrimResult b)
        {
            ((TextPart)a).Trim = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLongTextMultiLineH(object a, ShortTextResult b)
        {
            ((TextPart)a).MultiLineH = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLongTextColor1(object a, Color b)
        {
            ((TextPart)a).Color1 = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLongTextColorAlign(object a, BorderImageAlign b)
        {
            ((TextPart)a).ColorAlign = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLongTextImage(object a, object b)
        {
            ((TextPart)a).Image = (System.Drawing.Image)b;
        }

        /// <summary>
        /// This helper casts to ContentStyle rather than ContentPanel, so it works on any
        /// ContentStyle target, as do GetShortText, GetLongText and SetAdjacentGap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object a, Padding b)
        {
            ((ContentStyle)a).Padding = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAdjacentGap(object a, int b)
        {
            ((ContentStyle)a).AdjacentGap = b;
        }

        #endregion
    }
}
