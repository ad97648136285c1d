/*
 * Extends a data grid cell style set with a background part kept in a holder object. Painting and
 * style application first run the base class and then hand the same inputs to the holder. The
 * background counts as default only when both it and the base set are default.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Widgets2;
using PaintContexts;
using Backgrounds;
using BackgroundOverrides;

namespace DataGridStyling
{
    public class GridBackgroundStyle : Styles.GridAlt.DataCellStyleSet
    {
        private BackHolder _backHolder;

        [Browsable(false)]
        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BackgroundStyle.IsDefault &&
                        base.
                        IsDefault;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PaintCell(PaintContext context,
                                       Styling4.RenderContext renderContext,
                                       GridPaintLayer layer)
        {
            base.PaintCell(context, renderContext, layer);
            // default(GridPaintLayer) is the enum's zero value; that layer selects the list
            // background, and every other layer selects the sheet background.
            if (layer == default(GridPaintLayer))
            {
                context.Y4uIXJfxV3J.BackStyleValue = ElementKinds.BackStyle.GridBackgroundList;
            }
            else
            {
                context.Y4uIXJfxV3J.BackStyleValue = ElementKinds.BackStyle.GridBackgroundSheet;
            }

            _backHolder.lu3W5eJuPJq(renderContext);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyStyles(Events.GridStyles styles)
        {
            base.ApplyStyles(styles);
            // The explicit cast to Edge throws InvalidCastException if the shared styles are not
            // an Edge.
            _backHolder.sZnrl9s3WEE((Edge) styles.GetSharedStyles());
        }

        [Category("Visuals")]
        [AppearanceAttribute]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.
                                         Content)]
        [Description("Overrides for defining data grid view background appearance.")]
        public virtual BackgroundStyle BackgroundStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (BackgroundStyle) _backHolder.Back;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeBackgroundStyle()
        {
            // Through the designer's ShouldSerialize pattern, BackgroundStyle is written to
            // designer code only when the holder reports a non-default state.
            return !_backHolder.IsDefault;
        }
    }
}
