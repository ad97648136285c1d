/*
 * Supplies per-content-kind choices for drawing a long-text image and for content padding, as
 * overrides of the color-table base that the renderer queries with a content kind and a render
 * context. Each of the three methods follows the same two-stage path. It first passes the render
 * context to kDEWwxJ6nc33dNIK8QyJ, and when that returns true it answers with one fixed result
 * without looking at the content kind. Otherwise it maps the kind through a switch. Image style
 * and alignment give one shared answer for every listed kind, while padding picks among many
 * padding members, and a kind not named in a switch ends in an ArgumentOutOfRangeException.
 */
using System;
using System.Drawing;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        #region Methods

        /// <summary>
        /// Decides how the long-text image is drawn for a content kind. Outside the context
        /// short-circuit, the answer never depends on which listed kind is passed, because each of
        /// them yields Hidden. The switch therefore works as a check that the kind is one the
        /// provider accepts rather than as a lookup.
        /// </summary>
        public override ImageStyles.ImageStyle2 GetContentLongTextImageStyle(
            ContentModel2.ContentKind content,
            Styling4.RenderContext renderContext)
        {
            // Runs before the switch, so when the check succeeds the result is Justified even for
            // a content value the switch would reject. Moving this below the switch would make
            // such values throw in that context.
            if (kDEWwxJ6nc33dNIK8QyJ(renderContext))
                return ImageStyles.ImageStyle2.Justified;

            // Adding a new content kind means adding it to this list and to the matching lists in
            // the two methods below, or it falls through to the exception.
            switch (content)
            {
                case ContentModel2.ContentKind.Text:
                case ContentModel2.ContentKind.Image:
                case ContentModel2.ContentKind.DropDownButton:
                case ContentModel2.ContentKind.Logo:
                case ContentModel2.ContentKind.Thumbnail:
                case ContentModel2.ContentKind.None:
                case ContentModel2.ContentKind.OptionsButton:
                case ContentModel2.ContentKind.BinderFavouritesButton:
                case ContentModel2.ContentKind.BinderCustomizeButton:
                case ContentModel2.ContentKind.EditingContainer:
                case ContentModel2.ContentKind.ReplyButton:
                case ContentModel2.ContentKind.OKButton:
                case ContentModel2.ContentKind.CancelButton:
                case ContentModel2.ContentKind.HyperlinkButton:
                case ContentModel2.ContentKind.PublishButton:
                case ContentModel2.ContentKind.InformationButton:
                case ContentModel2.ContentKind.RefreshButton:
                case ContentModel2.ContentKind.StopButton:
                case ContentModel2.ContentKind.ForwardButton:
                case ContentModel2.ContentKind.BackwardButton:
                case ContentModel2.ContentKind.CopyButton:
                case ContentModel2.ContentKind.MoveButton:
                case ContentModel2.ContentKind.SaveButton:
                case ContentModel2.ContentKind.RunButton:
                case ContentModel2.ContentKind.CompileButton:
                case ContentModel2.ContentKind.ColorizeButton:
                case ContentModel2.ContentKind.CommentButton:
                case ContentModel2.ContentKind.Spell:
                case ContentModel2.ContentKind.EmptyButton:
                case ContentModel2.ContentKind.EditButton:
                case ContentModel2.ContentKind.ClearButton:
                case ContentModel2.ContentKind.Scrollbar:
                case ContentModel2.ContentKind.NotificationBarContainer:
                case ContentModel2.ContentKind.TaskBarContainer:
                case ContentModel2.ContentKind.StatusBarContainer:
                case ContentModel2.ContentKind.MenuContainer:
                case ContentModel2.ContentKind.OECContainer:
                case ContentModel2.ContentKind.DataEditor:
                case ContentModel2.ContentKind.ExplorerTreeView:
                case ContentModel2.ContentKind.ExplorerTreeNode:
                case ContentModel2.ContentKind.ExplorerListView:
                case ContentModel2.ContentKind.ExplorerListViewItem:
                case ContentModel2.ContentKind.ExplorerListViewItemSelected:
                case ContentModel2.ContentKind.ExplorerListViewItemHot:
                case ContentModel2.ContentKind.DesktopTrayWallpaper:
                case ContentModel2.ContentKind.DesktopTrayIcon:
                case ContentModel2.ContentKind.DesktopTrayText:
                case ContentModel2.ContentKind.DesktopIcon:
                case ContentModel2.ContentKind.DesktopText:
                case ContentModel2.ContentKind.SelectionHandle:
                case ContentModel2.ContentKind.ParsingArea:
                case ContentModel2.ContentKind.NextButton:
                case ContentModel2.ContentKind.PreviousButton:
                case ContentModel2.ContentKind.Filter:
                case ContentModel2.ContentKind.ImageLeft:
                case ContentModel2.ContentKind.ImageRight:
                case ContentModel2.ContentKind.RevisionControlContainer:
                case ContentModel2.ContentKind.DataAnalysis:
                case ContentModel2.ContentKind.Help:
                case ContentModel2.ContentKind.NavigationBarContainer:
                case ContentModel2.ContentKind.ToolStripDropDownButton:
                case ContentModel2.ContentKind.ToolStripSplitButtonSplit:
                case ContentModel2.ContentKind.ToolStripSplitButtonDropDown:
                case ContentModel2.ContentKind.ToolStripButton:
                    // For example, content Text with a render context for which the check is false
                    // reaches this line and returns Hidden, as would ToolStripButton or any other
                    // label in the group.
                    return ImageStyles.ImageStyle2.Hidden;
            }
            // Reached only when the kind matches no label above. The message is read through
            // resource id 252798, the same id the other two methods pass.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// Gives the anchor position for the long-text image and mirrors the style method: a fixed
        /// corner for the short-circuited context and one shared answer for every listed kind.
        /// </summary>
        public override Alignment.BorderImageAlign GetContentLongTextImageAlign(
            ContentModel2.ContentKind content,
            Styling4.RenderContext renderContext)
        {
            // Same check and same placement as in the style method, so TopLeft is returned for
            // that context whatever the content kind is.
            if (kDEWwxJ6nc33dNIK8QyJ(renderContext))
                return Alignment.BorderImageAlign.TopLeft;

            // The labels here repeat the set in the style method, and keeping both lists equal
            // keeps the two methods accepting and rejecting the same kinds.
            switch (content)
            {
                case ContentModel2.ContentKind.Text:
                case ContentModel2.ContentKind.Image:
                case ContentModel2.ContentKind.DropDownButton:
                case ContentModel2.ContentKind.Logo:
                case ContentModel2.ContentKind.Thumbnail:
                case ContentModel2.ContentKind.None:
                case ContentModel2.ContentKind.OptionsButton:
                case ContentModel2.ContentKind.BinderFavouritesButton:
                case ContentModel2.ContentKind.BinderCustomizeButton:
                case ContentModel2.ContentKind.EditingContainer:
                case ContentModel2.ContentKind.ReplyButton:
                case ContentModel2.ContentKind.OKButton:
                case ContentModel2.ContentKind.CancelButton:
                case ContentModel2.ContentKind.HyperlinkButton:
                case ContentModel2.ContentKind.PublishButton:
                case ContentModel2.ContentKind.InformationButton:
                case ContentModel2.ContentKind.RefreshButton:
                case ContentModel2.ContentKind.StopButton:
                case ContentModel2.ContentKind.ForwardButton:
                case ContentModel2.ContentKind.BackwardButton:
                case ContentModel2.ContentKind.CopyButton:
                case ContentModel2.ContentKind.MoveButton:
                case ContentModel2.ContentKind.SaveButton:
                case ContentModel2.ContentKind.RunButton:
                case ContentModel2.ContentKind.CompileButton:
                case ContentModel2.ContentKind.ColorizeButton:
                case ContentModel2.ContentKind.CommentButton:
                case ContentModel2.ContentKind.Spell:
                case ContentModel2.ContentKind.EmptyButton:
                case ContentModel2.ContentKind.EditButton:
                case ContentModel2.ContentKind.ClearButton:
                case ContentModel2.ContentKind.Scrollbar:
                case ContentModel2.ContentKind.NotificationBarContainer:
                case ContentModel2.ContentKind.TaskBarContainer:
                case ContentModel2.ContentKind.StatusBarContainer:
                case ContentModel2.ContentKind.MenuContainer:
                case ContentModel2.ContentKind.OECContainer:
                case ContentModel2.ContentKind.DataEditor:
                case ContentModel2.ContentKind.ExplorerTreeView:
                case ContentModel2.ContentKind.ExplorerTreeNode:
                case ContentModel2.ContentKind.ExplorerListView:
                case ContentModel2.ContentKind.ExplorerListViewItem:
                case ContentModel2.ContentKind.ExplorerListViewItemSelected:
                case ContentModel2.ContentKind.ExplorerListViewItemHot:
                case ContentModel2.ContentKind.DesktopTrayWallpaper:
                case ContentModel2.ContentKind.DesktopTrayIcon:
                case ContentModel2.ContentKind.DesktopTrayText:
                case ContentModel2.ContentKind.DesktopIcon:
                case ContentModel2.ContentKind.DesktopText:
                case ContentModel2.ContentKind.SelectionHandle:
                case ContentModel2.ContentKind.ParsingArea:
                case ContentModel2.ContentKind.NextButton:
                case ContentModel2.ContentKind.PreviousButton:
                case ContentModel2.ContentKind.Filter:
                case ContentModel2.ContentKind.ImageLeft:
                case ContentModel2.ContentKind.ImageRight:
                case ContentModel2.ContentKind.RevisionControlContainer:
                case ContentModel2.ContentKind.DataAnalysis:
                case ContentModel2.ContentKind.Help:
                case ContentModel2.ContentKind.NavigationBarContainer:
                case ContentModel2.ContentKind.ToolStripDropDownButton:
                case ContentModel2.ContentKind.ToolStripSplitButtonSplit:
                case ContentModel2.ContentKind.ToolStripSplitButtonDropDown:
                case ContentModel2.ContentKind.ToolStripButton:
                    // For example, ExplorerListViewItemHot with the check false lands here and
                    // yields TopCenter.
                    return Alignment.BorderImageAlign.TopCenter;
            }
            // Same exception path and resource id as the style method, so an unknown kind fails
            // identically in both image methods.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// Returns the padding for a content kind. Unlike the two image methods, the switch here is
        /// a real lookup. Kinds are grouped so that each group shares one padding member, and
        /// several members are used by one kind alone.
        /// </summary>
        public override global::System.Windows.Forms.Padding GetContentPadding(
            ContentModel2.ContentKind content,
            Styling4.RenderContext renderContext)
        {
            // In the short-circuited context, padding comes from
            // Utilities.ContextChecks.aTRI1YyX6FD instead of any member named in the switch, and
            // the content kind is ignored.
            if (kDEWwxJ6nc33dNIK8QyJ(renderContext))
                return Utilities.ContextChecks.aTRI1YyX6FD();

            // The labels are ordered by padding value rather than in the order used by the image
            // methods, yet they name the same set of kinds. When adding a kind, make sure it
            // appears exactly once, since C# rejects a duplicate case label at compile time and a
            // missing one reaches the throw.
            switch (content)
            {
                // Nine kinds, from CompileButton through NotificationBarContainer, share
                // BandPadding, so changing that member moves all of them together.
                case ContentModel2.ContentKind.CompileButton:
                case ContentModel2.ContentKind.ColorizeButton:
                case ContentModel2.ContentKind.CommentButton:
                case ContentModel2.ContentKind.Spell:
                case ContentModel2.ContentKind.EmptyButton:
                case ContentModel2.ContentKind.EditButton:
                case ContentModel2.ContentKind.ClearButton:
                case ContentModel2.ContentKind.Scrollbar:
                case ContentModel2.ContentKind.NotificationBarContainer:
                    return BandPadding;
                case ContentModel2.ContentKind.DataEditor:
                    return WidePadding;
                // These three kinds share MLLIdba1oEK.
                case ContentModel2.ContentKind.TaskBarContainer:
                case ContentModel2.ContentKind.ExplorerTreeNode:
                case ContentModel2.ContentKind.ExplorerListView:
                    return MLLIdba1oEK;
                case ContentModel2.ContentKind.StatusBarContainer:
                    return LeadingPadding;
                case ContentModel2.ContentKind.MenuContainer:
                case ContentModel2.ContentKind.OECContainer:
                    return TrailingPadding;
                case ContentModel2.ContentKind.ExplorerTreeView:
                    return SpacedPadding;
                // Seven kinds, including all three explorer list item states, share InsetPadding.
                // A kind that needs a different value has to be moved into a case of its own.
                case ContentModel2.ContentKind.ExplorerListViewItem:
                case ContentModel2.ContentKind.ExplorerListViewItemSelected:
                case ContentModel2.ContentKind.ExplorerListViewItemHot:
                case ContentModel2.ContentKind.DesktopTrayWallpaper:
                case ContentModel2.ContentKind.SelectionHandle:
                case ContentModel2.ContentKind.ParsingArea:
                case ContentModel2.ContentKind.NextButton:
                    return InsetPadding;
                case ContentModel2.ContentKind.DesktopTrayIcon:
                    return StackedPadding;
                // MoveButton is the only kind that returns cCkIdifxcYv.
                case ContentModel2.ContentKind.MoveButton:
                    return cCkIdifxcYv;
                case ContentModel2.ContentKind.SaveButton:
                    return ShadowPadding;
                case ContentModel2.ContentKind.RunButton:
                    return GutterPadding;
                case ContentModel2.ContentKind.DesktopTrayText:
                    return ExpandedPadding;
                case ContentModel2.ContentKind.DesktopIcon:
                    return LoosePadding;
                case ContentModel2.ContentKind.DesktopText:
                    return FramedPadding;
                case ContentModel2.ContentKind.BackwardButton:
                    return ImagePadding;
                case ContentModel2.ContentKind.CopyButton:
                    return TextPadding;
                // These three tool-strip kinds get their padding from a call to yJsWNZ7Yopb made
                // on each request, rather than from a member read directly, so the result is
                // whatever that call returns at that moment.
                case ContentModel2.ContentKind.ToolStripSplitButtonSplit:
                case ContentModel2.ContentKind.ToolStripSplitButtonDropDown:
                case ContentModel2.ContentKind.ToolStripButton:
                    return yJsWNZ7Yopb();
                // Text, Image and the general buttons listed here fall back to DefaultPadding. For
                // example, ForwardButton with the check false returns DefaultPadding, while
                // BackwardButton returns ImagePadding from its own case above.
                case ContentModel2.ContentKind.Text:
                case ContentModel2.ContentKind.Image:
                case ContentModel2.ContentKind.DropDownButton:
                case ContentModel2.ContentKind.OptionsButton:
                case ContentModel2.ContentKind.ReplyButton:
                case ContentModel2.ContentKind.InformationButton:
                case ContentModel2.ContentKind.RefreshButton:
                case ContentModel2.ContentKind.StopButton:
                case ContentModel2.ContentKind.ForwardButton:
                    return DefaultPadding;
                // OKButton and None each have a padding member of their own, HalfPadding and
                // NarrowPadding.
                case ContentModel2.ContentKind.OKButton:
                    return HalfPadding;
                case ContentModel2.ContentKind.None:
                    return NarrowPadding;
                case ContentModel2.ContentKind.Logo:
                case ContentModel2.ContentKind.CancelButton:
                    return ShortPadding;
                case ContentModel2.ContentKind.BinderCustomizeButton:
                case ContentModel2.ContentKind.EditingContainer:
                    return MediumPadding;
                case ContentModel2.ContentKind.Thumbnail:
                    return TightPadding;
                case ContentModel2.ContentKind.HyperlinkButton:
                case ContentModel2.ContentKind.PublishButton:
                    return RelaxedPadding;
                case ContentModel2.ContentKind.BinderFavouritesButton:
                    return ThinPadding;
                // ToolStripDropDownButton sits in this group and so gets CenteredPadding, not the
                // value from yJsWNZ7Yopb used by the other three tool-strip kinds.
                case ContentModel2.ContentKind.PreviousButton:
                case ContentModel2.ContentKind.Filter:
                case ContentModel2.ContentKind.ImageLeft:
                case ContentModel2.ContentKind.ImageRight:
                case ContentModel2.ContentKind.Help:
                case ContentModel2.ContentKind.NavigationBarContainer:
                case ContentModel2.ContentKind.ToolStripDropDownButton:
                    return CenteredPadding;
                // RevisionControlContainer and DataAnalysis are the only kinds that use
                // OffsetPadding.
                case ContentModel2.ContentKind.RevisionControlContainer:
                case ContentModel2.ContentKind.DataAnalysis:
                    return OffsetPadding;
            }
            // Reached for any content value absent from the labels above, with the same resource
            // id as the two image methods.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        #endregion
    }
}
