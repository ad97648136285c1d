/*
 * A compact variant of ContentPanel whose ApplyContent copies from a render context only the
 * background draw mode, the ShortText settings and the padding, without calling the base
 * ApplyContent. LongText and AdjacentGap are therefore left at whatever values they already hold.
 * Their overrides here only forward to the base while hiding both members from the property grid
 * and IntelliSense. The static helpers at the end cast an object target and assign one property
 * each; ApplyContent mixes them with direct assignments, and both routes write to the same
 * ShortText part.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NEq0pk5eKAmlyaRFkd1;
using GcQqgUC0OsKAvrXPI39;
using Chrome;
using Layout2;
using Alignment;
using ContentSettings;
using TextTrimming;
using ImageStyles;
using TrackParts;
using Content.Panels;

namespace Content.Compact
{
    public class CompactContentPanel : ContentPanel
    {
        #region Methods([M])

        /// <summary>
        /// The parameterless and one-argument constructors pass null for the missing handle and
        /// style owner, so every constructor ends in the same base call.
        /// </summary>
        public CompactContentPanel()
            : this(null, null)
        {
        }

        public CompactContentPanel(lab06bjtM8oFEsgCTPT.ContentHandle a)
            : this(a, null)
        {
        }

        public CompactContentPanel(lab06bjtM8oFEsgCTPT.ContentHandle a, HitTestEvents.StyleOwner b)
            : base(a, b)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ApplyContent(Styling4.RenderContext vmain)
        {
            // Does not call base.ApplyContent, so LongText and AdjacentGap are never assigned
            // here; GetShortText2(this) and ShortText refer to the same part.
            SetDraw(this, GetContentDraw(vmain));
            // The font is passed as object and cast to Font inside the helper: null passes through
            // to the setter, and a value of another type throws InvalidCastException.
            SetShortTextFont2(ShortText, GetContentShortTextFont(vmain));
            SetShortTextHint2(GetShortText2(this), GetContentShortTextHint(vmain));
            ShortText.Prefix = GetContentShortTextPrefix(vmain);
            SetShortTextTrim(ShortText, GetContentShortTextTrim(vmain));
            this.ShortText.TextH = GetContentShortTextH(vmain);
            ((TextPart)GetShortText2(this)).TextV = GetContentShortTextV(vmain);
            SetShortTextMultiLineH(this.ShortText, GetContentShortTextMultiLineH(vmain));
            ShortText.MultiLine = GetContentShortTextMultiLine(vmain);
            SetShortTextColor1(ShortText, GetContentShortTextColor1(vmain));
            SetShortTextColor22(ShortText, GetContentShortTextColor2(vmain));
            ((TextPart)GetShortText2(this)).ColorStyle = GetContentShortTextColorStyle(vmain);
            SetShortTextColorAlign(GetShortText2(this), GetContentShortTextColorAlign(vmain));
            ShortText.ColorAngle = GetContentShortTextColorAngle(vmain);
            ((TextPart)GetShortText2(this)).Image = GetContentShortTextImage(vmain);
            SetShortTextImageStyle(GetShortText2(this), GetContentShortTextImageStyle(vmain));
            SetShortTextImageAlign2(GetShortText2(this), GetContentShortTextImageAlign(vmain));
            // Padding is set last, after every ShortText setting; unlike
            // ContentPanel.ApplyContent, no AdjacentGap value is read from vmain.
            Padding = GetContentPadding(vmain);
        }

        #endregion

        #region Properties(P)

        /// <summary>
        /// The getter returns the base part unchanged. The attributes keep it out of the property
        /// grid and IntelliSense, and this class's ApplyContent never writes to it.
        /// </summary>
        [AppearanceAttribute]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override TextPart LongText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.LongText;
            }
        }

        /// <summary>
        /// Both accessors forward to the base value unchanged; the attributes hide the member from
        /// the designer, and this class's ApplyContent does not assign it.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), AppearanceAttribute(false)]
        public override int AdjacentGap
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.AdjacentGap;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.AdjacentGap = value;
            }
        }

        #endregion

        #region Inner

        /// <summary>
        /// Each helper below takes its target as object and casts it. A target of the wrong type
        /// throws InvalidCastException, and a null target throws NullReferenceException when the
        /// property is set. NoInlining keeps the JIT from folding them into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDraw(object a, BackDrawMode b)
        {
            ((ContentStyle)a).Draw = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextFont2(object a, object b)
        {
            ((TextPart)a).Font = (Font)b;
        }

        /// <summary>
        /// Returns ShortText typed as object, so callers either cast it back to TextPart or hand it
        /// straight to the setters here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShortText2(object a)
        {
            return ((ContentStyle)a).ShortText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextHint2(object a, TextHintKind b)
        {
            ((TextPart)a).Hint = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextTrim(object a, TrimResult b)
        {
            ((TextPart)a).Trim = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextMultiLineH(object a, ShortTextResult b)
        {
            ((TextPart)a).MultiLineH = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextColor1(object a, Color b)
        {
            ((TextPart)a).Color1 = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextColor22(object a, Color b)
        {
            ((TextPart)a).Color2 = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextColorAlign(object a, BorderImageAlign b)
        {
            ((TextPart)a).ColorAlign = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextImageStyle(object a, ImageStyle2 b)
        {
            ((TextPart)a).ImageStyle = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortTextImageAlign2(object a, BorderImageAlign b)
        {
            ((TextPart)a).ImageAlign = b;
        }

        #endregion
    }
}
