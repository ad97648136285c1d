/*
 * Holds a label's optional font, text color and text rendering hint overrides, and passes each
 * change to the owning LabelControl so it redraws. An unset value keeps its sentinel: a null font,
 * Color.Empty, or the Inherit hint. IsDefault is true only while all three are unset. Setting Font
 * also re-runs the host's layout before invalidating, because text size can change; setting the
 * color or hint only invalidates.
 */
using System.ComponentModel;
using System.Drawing;
using Diagnostics2;
using TrackParts;
using Widgets2;
using TextLayout;

namespace Label.Styling {
    public class LabelStyle : AppearanceBase {
        private Font _font = null;
        private Color _textColor = Color.Empty;
        private TextHintKind _hint = TextHintKind.Inherit;
        private LabelControl _host;

        [Browsable(false)]public override bool IsDefault => (_font == null && _textColor == Color.Empty && (_hint == TextHintKind.Inherit));
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Font for drawing the label text.")]
        [Appearance(false)]
        [Category("Visuals")]
        public virtual Font Font {
            get { return (_font); }
            set
            {
                _font = value;
                // Layout runs before Invalidate, so the queued repaint uses measurements taken
                // with the new font.
                _host.PerformLayout();
                _host.Invalidate();
            }
        }

        [Appearance(false)]
        [Category("Visuals")]
        [Description("Color for the text.")]
        [RefreshProperties(RefreshProperties.All)]
        public virtual Color TextColor {
            get { return (_textColor); }
            set
            {
                _textColor = value;
                _host.Invalidate();
            }
        }

        [DefaultValue(typeof(TextHintKind), "Inherit")]
        [Category("Visuals")]
        [Description("Text rendering hint for the content text.")]
        [RefreshProperties(RefreshProperties.All)]
        [Appearance(false)]
        public virtual TextHintKind Hint {
            get { return (this._hint); }
            set
            {
                _hint = value;
                InvalidateHost(this._host);
            }
        }

        internal static void InitializeDiagnostics() {
            Startup2.Log();
        }

        internal static bool ColorsEqual(Color first, Color second) {
            return first == second;
        }

        /// <summary>
        /// Casts to a WinForms Control; passing any other object type throws InvalidCastException.
        /// </summary>
        internal static void InvalidateHost(object host) {
            ((System.Windows.Forms.Control)host).Invalidate();
        }
    }
}
