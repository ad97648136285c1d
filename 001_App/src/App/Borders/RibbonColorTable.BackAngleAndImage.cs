/*
 * Supplies the background angle, background image and background image style for each BackStyle
 * value, as three overrides on RibbonColorTable. Each method first tests the RenderContext with
 * ContextChecks.IsEmpty and, if that reports true, returns a neutral value (-1, null or
 * ImageStyle2.None) without looking at the style. Otherwise each method switches over the same
 * list of BackStyle values and gives one shared result for the whole list: 90 for the angle, null
 * for the image and ImageStyle2.Png for the image style. Any value outside that list throws
 * ArgumentOutOfRangeException with the same resource string. The methods read no fields, so they
 * share no state and can be called in any order.
 */
using System;
using System.Drawing;
using ImageStyles;
using Utilities;
using ElementKinds;
using Styling4;
using Rendering4;
using Resources2;

namespace App.Borders
{
    public partial class RibbonColorTable : ColorTableBase
    {
        /// <summary>
        /// Returns the background angle for style a under context b. The result is -1 when the
        /// context check fails and 90 for every listed style. Any other style value throws. For
        /// example, BackStyle.MenuStrip with a non-empty context returns 90, while the same style
        /// with an empty context returns -1.
        /// </summary>
        public override float GetBackColorAngle(BackStyle a, RenderContext b)
        {
            // The context is checked before the style, so an empty context never throws, even for
            // a style value the switch would reject. The -1 result can be told apart from the 90
            // that every accepted style gets, so callers can tell the two outcomes apart.
            if (ContextChecks.IsEmpty(b))
                return -1f;

            // The parameter is copied into a local and then switched on, and a itself is not
            // changed. This copy is repeated in all three methods.
            BackStyle style = a;
            // The switch has only two outcomes: the grouped list falls through to one return, and
            // everything else goes to default. Keep this list identical to the lists in
            // GetBackImage and GetBackImageStyle, because a value present in one list but not
            // another returns normally from one method and throws from the other.
            switch (style)
            {
                case BackStyle.OpeningScreen:
                case BackStyle.BackwardForwardToolStripButton:
                case BackStyle.BackwardForwardToolStripButtonInteractNext:
                case BackStyle.BackwardForwardToolStripButtonReadPrevious:
                case BackStyle.ExitToolStripMenuItem:
                case BackStyle.PlayerClosing:
                case BackStyle.AboutToolStripMenuItem:
                case BackStyle.SeverityWarningToolStripButton:
                case BackStyle.TableOfContentsToolStripMenuItem:
                case BackStyle.TableOfContentsToolStripMenuItemExpandAll:
                case BackStyle.TableOfContentsToolStripMenuItemCollapseAll:
                case BackStyle.SeverityErrorToolStripButton:
                case BackStyle.WebExternalToolStripButton:
                case BackStyle.OutputFilesFolderToolStripMenuItem:
                case BackStyle.HomeToolStripMenuItem:
                case BackStyle.PeriodicTableToolStripComboBox:
                case BackStyle.AnyToolStripButton:
                case BackStyle.CaretWord:
                case BackStyle.RichTextBox:
                // This case matches the BackStyle value 19 through a cast instead of by name. It
                // is kept in the same position in all three switches so that value 19 is accepted
                // everywhere.
                case (ElementKinds.BackStyle)19:
                case BackStyle.BackToolStripButton:
                case BackStyle.SourceForgeDotNetToolStripButton:
                case BackStyle.ForwardToolStripButton:
                case BackStyle.WebLocalToolStripButton:
                case BackStyle.CheckMenuItem:
                case BackStyle.DefaultToolStripMenuItem:
                case BackStyle.AnyData:
                case BackStyle.KerrignTextBox:
                case BackStyle.DefinitionsToolStripMenuItem:
                case BackStyle.DefinitionsAndLinksToolStripMenuItem:
                case BackStyle.MenuStrip:
                case BackStyle.ScreenWidth:
                case BackStyle.ScreenHeight:
                case BackStyle.PaletteToolStripButton:
                case BackStyle.PaletteBckgdToolStripMenuItem:
                case BackStyle.PaletteBckgdDefaultToolStripMenuItem:
                case BackStyle.PaletteBckgdDarkGrayToolStripMenuItem:
                case BackStyle.PaletteBckgdDarkBlueToolStripMenuItem:
                case BackStyle.PaletteBckgdDarkGreenToolStripMenuItem:
                case BackStyle.PaletteBckgdBrownToolStripMenuItem:
                case BackStyle.PaletteBckgdNoneToolStripMenuItem:
                case BackStyle.PaletteFrgdToolStripMenuItem:
                case BackStyle.PaletteFrgdDefaultToolStripMenuItem:
                case BackStyle.PaletteFrgdBlackToolStripMenuItem:
                case BackStyle.PaletteFrgdWhiteToolStripMenuItem:
                case BackStyle.PaletteFrgdLightBlueToolStripMenuItem:
                case BackStyle.PaletteFrgdLightGreenToolStripMenuItem:
                case BackStyle.EveOpenDWGToolStripMenuItem:
                case BackStyle.EveOpenGIFToolStripMenuItem:
                case BackStyle.EveOpenHardDriveToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItem:
                case BackStyle.FormanToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemPublishedToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemSimplicityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemStructureToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemSegmentationToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemTokenizationToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemCommentToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemFileExtensionToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeTextTypeToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToPowerShellToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToCesiumToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToTetrasophyToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToBitmaticToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToSwishToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToImageryToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToDuadToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToMotiveToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToIdentityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToEthologyToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToCryptologyToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToIntelligenceToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToPhotosensitivityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToConfusionToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToMappabilityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToCytologyToolStripMenuItem:
                    // Every accepted style shares this one angle, so changing it here changes the
                    // angle for all of them at once. To give one style its own angle, move its
                    // case label out of the group into a separate case with its own return.
                    return 90f;
                default:
                    // Unlisted BackStyle values, including out-of-range integers cast to the enum,
                    // land here. The exception message comes from ResourceStrings.GetString2 with
                    // a fixed id that all three methods share. No argument name is passed to the
                    // exception.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Returns the background image for style a under context b. The empty-context check and
        /// every listed style give null, so this method never returns an actual image. Only a style
        /// value outside the list throws instead of returning.
        /// </summary>
        public override Image GetBackImage(BackStyle a, RenderContext b)
        {
            // As in GetBackColorAngle, the context test runs first, so an empty context returns
            // null even for a style value that would otherwise throw.
            if (ContextChecks.IsEmpty(b))
                return null;

            BackStyle style = a;
            // This is the same value list as in GetBackColorAngle and GetBackImageStyle. A
            // BackStyle value added to the enum must be added here too, or drawing that style will
            // throw from this method.
            switch (style)
            {
                // A non-empty context with any listed style reaches the shared null below, so both
                // successful paths of this method return null.
                case BackStyle.OpeningScreen:
                case BackStyle.BackwardForwardToolStripButton:
                case BackStyle.BackwardForwardToolStripButtonInteractNext:
                case BackStyle.BackwardForwardToolStripButtonReadPrevious:
                case BackStyle.ExitToolStripMenuItem:
                case BackStyle.PlayerClosing:
                case BackStyle.AboutToolStripMenuItem:
                case BackStyle.SeverityWarningToolStripButton:
                case BackStyle.TableOfContentsToolStripMenuItem:
                case BackStyle.TableOfContentsToolStripMenuItemExpandAll:
                case BackStyle.TableOfContentsToolStripMenuItemCollapseAll:
                case BackStyle.SeverityErrorToolStripButton:
                case BackStyle.WebExternalToolStripButton:
                case BackStyle.OutputFilesFolderToolStripMenuItem:
                case BackStyle.HomeToolStripMenuItem:
                case BackStyle.PeriodicTableToolStripComboBox:
                case BackStyle.AnyToolStripButton:
                case BackStyle.CaretWord:
                case BackStyle.RichTextBox:
                // The value 19 is matched by cast here as well, keeping it accepted alongside the
                // named values.
                case (ElementKinds.BackStyle)19:
                case BackStyle.BackToolStripButton:
                case BackStyle.SourceForgeDotNetToolStripButton:
                case BackStyle.ForwardToolStripButton:
                case BackStyle.WebLocalToolStripButton:
                case BackStyle.CheckMenuItem:
                case BackStyle.DefaultToolStripMenuItem:
                case BackStyle.AnyData:
                case BackStyle.KerrignTextBox:
                case BackStyle.DefinitionsToolStripMenuItem:
                case BackStyle.DefinitionsAndLinksToolStripMenuItem:
                case BackStyle.MenuStrip:
                case BackStyle.ScreenWidth:
                case BackStyle.ScreenHeight:
                case BackStyle.PaletteToolStripButton:
                case BackStyle.PaletteBckgdToolStripMenuItem:
                case BackStyle.PaletteBckgdDefaultToolStripMenuItem:
                case BackStyle.PaletteBckgdDarkGrayToolStripMenuItem:
                case BackStyle.PaletteBckgdDarkBlueToolStripMenuItem:
                case BackStyle.PaletteBckgdDarkGreenToolStripMenuItem:
                case BackStyle.PaletteBckgdBrownToolStripMenuItem:
                case BackStyle.PaletteBckgdNoneToolStripMenuItem:
                case BackStyle.PaletteFrgdToolStripMenuItem:
                case BackStyle.PaletteFrgdDefaultToolStripMenuItem:
                case BackStyle.PaletteFrgdBlackToolStripMenuItem:
                case BackStyle.PaletteFrgdWhiteToolStripMenuItem:
                case BackStyle.PaletteFrgdLightBlueToolStripMenuItem:
                case BackStyle.PaletteFrgdLightGreenToolStripMenuItem:
                case BackStyle.EveOpenDWGToolStripMenuItem:
                case BackStyle.EveOpenGIFToolStripMenuItem:
                case BackStyle.EveOpenHardDriveToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItem:
                case BackStyle.FormanToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemPublishedToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemSimplicityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemStructureToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemSegmentationToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemTokenizationToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemCommentToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemFileExtensionToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeTextTypeToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToPowerShellToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToCesiumToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToTetrasophyToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToBitmaticToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToSwishToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToImageryToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToDuadToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToMotiveToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToIdentityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToEthologyToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToCryptologyToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToIntelligenceToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToPhotosensitivityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToConfusionToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToMappabilityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToCytologyToolStripMenuItem:
                    // Callers therefore get null for every accepted style and have to handle the
                    // case where no image is present. The non-null ImageStyle2.Png that
                    // GetBackImageStyle returns for the same styles comes with this null image.
                    return null;
                default:
                    // This throws the same exception type with the same message id as the other
                    // two methods, so a missing case label fails the same way wherever it is first
                    // reached.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Returns how the background image is laid out for style a under context b. The result is
        /// ImageStyle2.None for an empty context and ImageStyle2.Png for every listed style. Any
        /// other value throws.
        /// </summary>
        public override ImageStyle2 GetBackImageStyle(BackStyle a, RenderContext b)
        {
            // The empty-context result is None, unlike the Png returned for listed styles. A
            // caller that checks the style alone can therefore tell whether the context passed.
            if (ContextChecks.IsEmpty(b))
                return ImageStyle2.None;

            BackStyle style = a;
            // This list has to match the lists in the other two methods case for case. Otherwise a
            // style can get an angle from one method and an exception from another.
            switch (style)
            {
                // Each label from here through the cast value 19 and the Format entries falls
                // through to the single Png return, so the list order does not affect the result.
                case BackStyle.OpeningScreen:
                case BackStyle.BackwardForwardToolStripButton:
                case BackStyle.BackwardForwardToolStripButtonInteractNext:
                case BackStyle.BackwardForwardToolStripButtonReadPrevious:
                case BackStyle.ExitToolStripMenuItem:
                case BackStyle.PlayerClosing:
                case BackStyle.AboutToolStripMenuItem:
                case BackStyle.SeverityWarningToolStripButton:
                case BackStyle.TableOfContentsToolStripMenuItem:
                case BackStyle.TableOfContentsToolStripMenuItemExpandAll:
                case BackStyle.TableOfContentsToolStripMenuItemCollapseAll:
                case BackStyle.SeverityErrorToolStripButton:
                case BackStyle.WebExternalToolStripButton:
                case BackStyle.OutputFilesFolderToolStripMenuItem:
                case BackStyle.HomeToolStripMenuItem:
                case BackStyle.PeriodicTableToolStripComboBox:
                case BackStyle.AnyToolStripButton:
                case BackStyle.CaretWord:
                case BackStyle.RichTextBox:
                // The value 19 is matched by its number through a cast, the same as in the two
                // switches above.
                case (ElementKinds.BackStyle)19:
                case BackStyle.BackToolStripButton:
                case BackStyle.SourceForgeDotNetToolStripButton:
                case BackStyle.ForwardToolStripButton:
                case BackStyle.WebLocalToolStripButton:
                case BackStyle.CheckMenuItem:
                case BackStyle.DefaultToolStripMenuItem:
                case BackStyle.AnyData:
                case BackStyle.KerrignTextBox:
                case BackStyle.DefinitionsToolStripMenuItem:
                case BackStyle.DefinitionsAndLinksToolStripMenuItem:
                case BackStyle.MenuStrip:
                case BackStyle.ScreenWidth:
                case BackStyle.ScreenHeight:
                case BackStyle.PaletteToolStripButton:
                case BackStyle.PaletteBckgdToolStripMenuItem:
                case BackStyle.PaletteBckgdDefaultToolStripMenuItem:
                case BackStyle.PaletteBckgdDarkGrayToolStripMenuItem:
                case BackStyle.PaletteBckgdDarkBlueToolStripMenuItem:
                case BackStyle.PaletteBckgdDarkGreenToolStripMenuItem:
                case BackStyle.PaletteBckgdBrownToolStripMenuItem:
                case BackStyle.PaletteBckgdNoneToolStripMenuItem:
                case BackStyle.PaletteFrgdToolStripMenuItem:
                case BackStyle.PaletteFrgdDefaultToolStripMenuItem:
                case BackStyle.PaletteFrgdBlackToolStripMenuItem:
                case BackStyle.PaletteFrgdWhiteToolStripMenuItem:
                case BackStyle.PaletteFrgdLightBlueToolStripMenuItem:
                case BackStyle.PaletteFrgdLightGreenToolStripMenuItem:
                case BackStyle.EveOpenDWGToolStripMenuItem:
                case BackStyle.EveOpenGIFToolStripMenuItem:
                case BackStyle.EveOpenHardDriveToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItem:
                case BackStyle.FormanToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemPublishedToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemSimplicityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemStructureToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemSegmentationToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemTokenizationToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemCommentToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemFileExtensionToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeTextTypeToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToPowerShellToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToCesiumToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToTetrasophyToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToBitmaticToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToSwishToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToImageryToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToDuadToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToMotiveToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToIdentityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToEthologyToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToCryptologyToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToIntelligenceToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToPhotosensitivityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToConfusionToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToMappabilityToolStripMenuItem:
                case BackStyle.FormatToolStripMenuItemChangeToCytologyToolStripMenuItem:
                    // The same ImageStyle2.Png value is returned for every listed style, while
                    // GetBackImage returns null for those styles. For example,
                    // HomeToolStripMenuItem with a non-empty context gets Png here and null from
                    // GetBackImage.
                    return ImageStyle2.Png;
                default:
                    // Reaching this line means the style has no case label in this switch. The
                    // thrown message uses the same resource id as the other two methods.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }
    }
}
