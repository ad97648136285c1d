/*
 * Groups a tab drawing style, a tab content style and a detail style behind designer-visible
 * properties. Painting hands the render arguments to the drawing style first and the detail style
 * second. The designer writes out each of the two public styles only when that style reports a
 * non-default value.
 */
using ContentModel;
using Eventing;
using Painting2;
using System.ComponentModel;
using Widgets2;

namespace TabAppearance2
{
    public class TabStyleOverride : AppearanceBase
    {
        private TabContent _contentPresenter;
        private TabDrawingStyle _tabPagePresenter;
        private DetailStyle _placementPresenter;
        public void Paint( RenderArgs a )
        {
            _tabPagePresenter.LG0rwx1gMBk( a );
            _placementPresenter.K53I6zvmtcl( a );
        }
        [Browsable( false )]
        public override bool IsDefault => DrawingStyle.IsDefault && Content.IsDefault;
        [Description( "Overrides for defining tab drawing appearance." )]
        [Category( "Visuals" )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public virtual TabDrawingStyle DrawingStyle
        {
            get
            {
                return _tabPagePresenter;
            }
        }
        private bool ShouldSerializeDrawingStyle() => !_tabPagePresenter.IsDefault;
        [Description( "Overrides for defining tab content appearance." )]
        [Category( "Visuals" )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public virtual TabContent Content
        {
            get
            {
                return _contentPresenter;
            }
        }
        private bool ShouldSerializeContent() => !_contentPresenter.IsDefault;
    }
}
