using System.ComponentModel;
using System.Drawing;
using Palettes;
using Site;
using Styling4;

namespace TrackParts
{
    /// <summary>
    /// The five colours of one part of a track (tick, track, position): each colour set here
    /// overrides the one the inherited element palette gives.
    /// </summary>
    public class TrackPart : Widgets2.AppearanceBase, IElementPalette
    {
        private IElementPalette inherit;
        private Color color1 = Color.Empty;
        private Color color2 = Color.Empty;
        private Color color3 = Color.Empty;
        private Color color4 = Color.Empty;
        private Color color5 = Color.Empty;

        public TrackPart()
        {
        }

        public TrackPart(IElementPalette inherit, StyleOwner owner)
            : base(owner)
        {
            this.inherit = inherit;
        }

        [Browsable(false)]
        public override bool IsDefault
        {
            get { return color1 == Color.Empty && color2 == Color.Empty && color3 == Color.Empty && color4 == Color.Empty && color5 == Color.Empty; }
        }

        public Color Color1 { get { return color1; } set { color1 = value; OnInitialized(false); } }
        public Color Color2 { get { return color2; } set { color2 = value; OnInitialized(false); } }
        public Color Color3 { get { return color3; } set { color3 = value; OnInitialized(false); } }
        public Color Color4 { get { return color4; } set { color4 = value; OnInitialized(false); } }
        public Color Color5 { get { return color5; } set { color5 = value; OnInitialized(false); } }

        /// <summary>Where the colours not set here come from.</summary>
        public void kcxrFFJntf4(IElementPalette value)
        {
            inherit = value;
        }

        /// <summary>Takes the colours the inherited palette gives for the state.</summary>
        public void E5QrFwf8YJk(RenderContext state)
        {
            color1 = GetElementColor1(state);
            color2 = GetElementColor2(state);
            color3 = GetElementColor3(state);
            color4 = GetElementColor4(state);
            color5 = GetElementColor5(state);
        }

        public Color GetElementColor1(RenderContext state) { return color1 != Color.Empty || inherit == null ? color1 : inherit.GetElementColor1(state); }
        public Color GetElementColor2(RenderContext state) { return color2 != Color.Empty || inherit == null ? color2 : inherit.GetElementColor2(state); }
        public Color GetElementColor3(RenderContext state) { return color3 != Color.Empty || inherit == null ? color3 : inherit.GetElementColor3(state); }
        public Color GetElementColor4(RenderContext state) { return color4 != Color.Empty || inherit == null ? color4 : inherit.GetElementColor4(state); }
        public Color GetElementColor5(RenderContext state) { return color5 != Color.Empty || inherit == null ? color5 : inherit.GetElementColor5(state); }
    }
}
