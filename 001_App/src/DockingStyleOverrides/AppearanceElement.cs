using System.ComponentModel;
using ContentModel2;
using ControlModel;
using ElementKinds;
using Eventing;
using PaletteComponents;
using Site;
using Styling4;
using Widgets2;

namespace DockingStyleOverrides
{
    /// <summary>
    /// The overrides of one docking visual style: its tab in the normal, tracking, pressed and active
    /// (selected) states. A value not set falls back through the redirect to the palette below.
    /// </summary>
    public class AppearanceElement : AppearanceBase, PaletteStates
    {
        private PaletteState normal;
        private PaletteState tracking;
        private PaletteState pressed;
        private PaletteState activeTab;

        public AppearanceElement(RenderArgs redirect, BackStyle backStyle, BorderPart borderPart, ContentKind contentKind, StyleOwner owner)
            : base(owner)
        {
            normal = new PaletteState(redirect, backStyle, borderPart, contentKind);
            tracking = new PaletteState(redirect, backStyle, borderPart, contentKind);
            pressed = new PaletteState(redirect, backStyle, borderPart, contentKind);
            activeTab = new PaletteState(redirect, backStyle, borderPart, contentKind);
        }

        [Browsable(false)]
        public override bool IsDefault
        {
            get { return normal.IsDefault && tracking.IsDefault && pressed.IsDefault && activeTab.IsDefault; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PaletteState Normal
        {
            get { return normal; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PaletteState Tracking
        {
            get { return tracking; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PaletteState Pressed
        {
            get { return pressed; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PaletteState ActiveTab
        {
            get { return activeTab; }
        }

        /// <summary>
        /// Takes for every state the values the palette gives it, so the element no longer inherits them.
        /// </summary>
        public void aFIrZlC0Wh1()
        {
            normal.ApplyLayeredStyle(RenderContext.Normal);
            tracking.ApplyLayeredStyle(RenderContext.Tracking);
            pressed.ApplyLayeredStyle(RenderContext.Pressed);
            activeTab.ApplyLayeredStyle(RenderContext.CheckedNormal);
        }

        /// <summary>The overrides of one state; the element has no common ones of its own.</summary>
        public PaletteState Find(RenderContext state, bool common, bool status)
        {
            if (common)
                return null;
            if (state == RenderContext.Normal)
                return normal;
            if (state == RenderContext.Tracking)
                return tracking;
            if (state == RenderContext.Pressed)
                return pressed;
            if (state == RenderContext.CheckedNormal)
                return activeTab;
            return null;
        }
    }
}
