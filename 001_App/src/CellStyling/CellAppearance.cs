/*
 * Groups a cell's background, border and content appearance behind one object that also serves as
 * a CbFlt3Net.IAppearance. Each part is held in a field and exposed twice: once as a
 * designer-visible property that is serialized only when that part is not default, and once as a
 * hidden interface-typed property that returns the same object. ApplyState and SaveTo both walk
 * the parts in back, border, content order, giving each part the matching piece of a source or one
 * shared render context. The whole appearance counts as default only when all three parts do.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Rendering.Borders;
using StyleParts;
using ContentStyles2;
using ContentSettings;
using BackgroundProperties;
using BorderStyles;

namespace CellStyling
{
    public class CellAppearance : Widgets2.AppearanceBase,
                                  CbFlt3Net.IAppearance
    {
        private BackgroundStyle _back;

        private BorderStyle2 _border;

        private ContentStyle _content;

        [Browsable(false)]
        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Short-circuits, so once Back reports a non-default value, Border and Content are
                // not queried at all.
                return Back.IsDefault && Border.IsDefault &&
                       Content.IsDefault;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyState(CbFlt3Net.IAppearance source)
        {
            // Each part receives only its matching piece of the source, so the background, border
            // and content of the source are copied independently of one another.
            _back.uBPrTawY22S(source.BackAppearance);
            _border.mF3rVYu3KKt(source.BorderAppearance);
            _content.KQxrfb9vnwA(source.ContentAppearance);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveTo(Styling4.RenderContext context)
        {
            // One context object is passed to every part in turn, and nothing is returned, so any
            // result lives in the context or in the parts themselves.
            _back.WpqrTxbxJsJ(context);
            _border.wZrrVeNegkc(context);
            _content.lu3W5eJuPJq(context);
        }

        [Description("Overrides for defining background appearance.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.
                                         Content)]
        [Category("Visuals")]
        [AppearanceAttribute]
        public BackgroundStyle Back
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _back;
            }
        }

        /// <summary>
        /// The Windows Forms designer finds this through the ShouldSerialize naming pattern and
        /// writes Back into designer code only when it returns true, that is, when the background
        /// differs from its default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeBack()
        {
            return !_back.IsDefault;
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization so the background, already
        /// saved through Back, is not written a second time; it returns the same object as Back,
        /// typed as the interface.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.
                                         Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IBackgroundStyle BackAppearance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Back;
            }
        }

        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.
                                         Content)]
        [AppearanceAttribute]
        [Description("Overrides for defining border appearance.")]
        public BorderStyle2 Border
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _border;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeBorder()
        {
            return !_border.IsDefault;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.
                                         Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SeparatorInfo BorderAppearance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Border object itself viewed as a SeparatorInfo, so changes made
                // through either property affect the same instance.
                return Border;
            }
        }

        [AppearanceAttribute]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.
                                         Content)]
        [Description("Overrides for defining content appearance.")]
        public ContentStyle Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _content;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeContent()
        {
            return !_content.IsDefault;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.
                                         Hidden)]
        public ContentHandle ContentAppearance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Content;
            }
        }

        /// <summary>
        /// The sender is ignored; only the needLayout flag is passed on to MIWrqDEVcyq.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnNeedPaint(object sender, bool needLayout)
        {
            MIWrqDEVcyq(needLayout);
        }
    }
}
