using System.ComponentModel;
using BackgroundProperties;
using BorderStyles;
using ContentStyles2;
using ContentSettings;
using Rendering.Borders;
using Site;

namespace ElementSettings
{
    /// <summary>An element's background, border and content settings, each over its inherited source.</summary>
    public class BackNavigation : Widgets2.AppearanceBase
    {
        private readonly BackgroundStyle back;
        private readonly BorderStyle2 border;
        private readonly ContentStyle content;

        public BackNavigation(IBackgroundStyle backInherit, SeparatorInfo borderInherit, ContentHandle contentInherit, StyleOwner owner)
            : base(owner)
        {
            back = new BackgroundStyle(backInherit, owner);
            border = new BorderStyle2(borderInherit, owner);
            content = new ContentStyle(contentInherit, owner);
        }

        [Browsable(false)]
        public override bool IsDefault
        {
            get { return back.IsDefault && border.IsDefault && content.IsDefault; }
        }

        public BackgroundStyle Back
        {
            get { return back; }
        }

        /// <summary>The border settings.</summary>
        public BorderStyle2 AtRIyPsSGmA
        {
            get { return border; }
        }

        public ContentStyle Content
        {
            get { return content; }
        }
    }
}
