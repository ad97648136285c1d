/*
 * Answers three image questions for a content kind and a render context: which image to draw, in
 * which style, and with which alignment. Each method first runs its guard checks and then matches
 * the kind against the same fixed list of kinds. A kind outside that list throws
 * ArgumentOutOfRangeException, but only when every guard has passed. Because the guards come
 * first, any kind, listed or not, can still get a default answer without an exception. The image
 * method returns null on every path that does not throw. The style method yields only None or
 * AlbumPicture, and the alignment method yields only Center or Left.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace BorderColors
{
    public partial class BorderColorProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// NoInlining makes the JIT keep this override as its own call frame rather than folding it
        /// into callers. The method never produces an image. Every path either returns null or
        /// throws, so callers must handle null as the normal answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Image GetContentShortTextImage(ContentModel2.ContentKind type,
            Styling4.RenderContext item)
        {
            // This guard runs before the kind is examined. When UseOQUIi7g1BrjIhymIf returns
            // false, even an unlisted kind returns null instead of throwing.
            if (!UseOQUIi7g1BrjIhymIf()) return null;
            ContentModel2.ContentKind newType = type;
            // The second guard depends only on the render context and is checked after the first.
            // A true result returns null for any kind, so an unlisted kind with that context also
            // avoids the exception below.
            if (hMWdK0IirtYICX4dhCZi(item)) return null;

            // Every listed kind lands on the same return, so adding a kind to this list only
            // changes it from throwing to returning null. Keep this list in step with the lists in
            // the style and alignment methods, which accept exactly the same kinds.
            switch (newType)
            {
                case ContentModel2.ContentKind.TrackClosed:
                case ContentModel2.ContentKind.TrackUnLike:
                case ContentModel2.ContentKind.TrackLike:
                case ContentModel2.ContentKind.TrackTurnNext:
                case ContentModel2.ContentKind.TrackRepeatAll:
                case ContentModel2.ContentKind.TrackTurnPrev:
                case ContentModel2.ContentKind.TrackTurnAppPlayListPrev:
                case ContentModel2.ContentKind.TrackPlaying:
                case ContentModel2.ContentKind.TrackPause:
                case ContentModel2.ContentKind.TrackStop:
                case ContentModel2.ContentKind.TrackLoading:
                case ContentModel2.ContentKind.TrackReload:
                case ContentModel2.ContentKind.ShortTextPictureBack:
                case ContentModel2.ContentKind.LyricDesktopLocked:
                case ContentModel2.ContentKind.LyricDesktopBackColor:
                case ContentModel2.ContentKind.LyricDesktopColor:
                case ContentModel2.ContentKind.LyricDesktopColorTo:
                case ContentModel2.ContentKind.LyricDesktop:
                case ContentModel2.ContentKind.WindowsMultimediaMediaSwitch:
                case ContentModel2.ContentKind.CheckShowDrawDebug:
                case ContentModel2.ContentKind.CheckShowCachedLrcFile:
                case ContentModel2.ContentKind.CheckShowBitmaLrc:
                case ContentModel2.ContentKind.PlayerPaneBottomTitle:
                case ContentModel2.ContentKind.PlayerPaneBottomTime:
                case ContentModel2.ContentKind.PlayerPaneLyric:
                case ContentModel2.ContentKind.PlayerPaneBottomStatus:
                case ContentModel2.ContentKind.TitleBottomShow:
                case ContentModel2.ContentKind.PlayerPaneVolum:
                case ContentModel2.ContentKind.PlayerPaneVolumColor:
                case ContentModel2.ContentKind.PlayerPaneVolumColorTo:
                case ContentModel2.ContentKind.FolderClose:
                case ContentModel2.ContentKind.FolderCurrPlayList:
                case ContentModel2.ContentKind.FolderOpen:
                case ContentModel2.ContentKind.FootPanelCoverOff:
                case ContentModel2.ContentKind.BackPanelBottomTitlePlaylist:
                case ContentModel2.ContentKind.BackPanelList:
                case ContentModel2.ContentKind.FolderHistroy:
                // This kind is matched by its numeric value rather than by a member name. It
                // belongs to the accepted list like the named cases around it.
                case (ContentModel2.ContentKind)37:
                case ContentModel2.ContentKind.BuyTrack:
                case ContentModel2.ContentKind.ListView:
                case ContentModel2.ContentKind.ListDetails:
                case ContentModel2.ContentKind.ListThumbnail:
                case ContentModel2.ContentKind.BackPanelBottomMouseEnter:
                case ContentModel2.ContentKind.BackPanelBottomMouseLeave:
                case ContentModel2.ContentKind.BackPanelBottom:
                case ContentModel2.ContentKind.BackPanelTopMouseEnter:
                case ContentModel2.ContentKind.BackPanelTopMouseLeave:
                case ContentModel2.ContentKind.BackPanelTop:
                case ContentModel2.ContentKind.BackPanel:
                case ContentModel2.ContentKind.BackPanelBottomLyricFont:
                case ContentModel2.ContentKind.BackPanelBottomColor:
                case ContentModel2.ContentKind.BackPanelBottomFont:
                case ContentModel2.ContentKind.BackPanelTopFont:
                case ContentModel2.ContentKind.BackPanelBottomLyricColorTo:
                case ContentModel2.ContentKind.BackPanelBottomLyricColor:
                case ContentModel2.ContentKind.BackPanelBottomTitleInfoColor:
                case ContentModel2.ContentKind.BackPanelBottomTitleInfo:
                case ContentModel2.ContentKind.BackPanelBottomTitleColorTo:
                case ContentModel2.ContentKind.BackPanelBottomTitleColorFrom:
                case ContentModel2.ContentKind.BackPanelBottomTitle:
                case ContentModel2.ContentKind.FootPanelCover:
                case ContentModel2.ContentKind.BackPanelBottomTitlePlaylistName:
                case ContentModel2.ContentKind.BackPanelBottomPlaylist:
                case ContentModel2.ContentKind.FolderPlaylist:
                    // This is the only non-throwing exit inside the switch. It gives the same null
                    // that the two guards return.
                    return null;
            }
            // Only an unlisted kind that passed both guards reaches this line. The exception
            // message comes from a resource lookup keyed by a number, and the same key is used in
            // all three methods.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }
            
        /// <summary>
        /// NoInlining keeps this override as a separate frame. The method reports AlbumPicture for
        /// every accepted kind and None when a guard trips, and it throws for other kinds only
        /// after both guards pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ImageStyles.ImageStyle2 GetContentShortTextImageStyle(ContentModel2.ContentKind type,
            Styling4.RenderContext item)
        {
            // The guards here are not the ones the other two methods use. Both
            // xcT3SsIigBSpikCp66wc and ContextChecks.fFRIPu7DcVj are joined with short-circuit OR.
            // When the first returns true, the context check is never called. Either one being
            // true returns None for any kind, unlisted kinds included.
            if (xcT3SsIigBSpikCp66wc() ||
                Utilities.ContextChecks.fFRIPu7DcVj(item)) return ImageStyles.ImageStyle2.None;

            // The kind is copied into a local, and that local is the only value the switch reads.
            // The guard above never looks at the kind.
            ContentModel2.ContentKind newType = type;
            
            // This list matches the image and alignment methods case for case. If a kind is added
            // here but not there, the methods will disagree on whether it throws.
            switch (newType)
            {
                case ContentModel2.ContentKind.TrackClosed:
                case ContentModel2.ContentKind.TrackUnLike:
                case ContentModel2.ContentKind.TrackLike:
                case ContentModel2.ContentKind.TrackTurnNext:
                case ContentModel2.ContentKind.TrackRepeatAll:
                case ContentModel2.ContentKind.TrackTurnPrev:
                case ContentModel2.ContentKind.TrackTurnAppPlayListPrev:
                case ContentModel2.ContentKind.TrackPlaying:
                case ContentModel2.ContentKind.TrackPause:
                case ContentModel2.ContentKind.TrackStop:
                case ContentModel2.ContentKind.TrackLoading:
                case ContentModel2.ContentKind.TrackReload:
                case ContentModel2.ContentKind.ShortTextPictureBack:
                case ContentModel2.ContentKind.LyricDesktopLocked:
                case ContentModel2.ContentKind.LyricDesktopBackColor:
                case ContentModel2.ContentKind.LyricDesktopColor:
                case ContentModel2.ContentKind.LyricDesktopColorTo:
                case ContentModel2.ContentKind.LyricDesktop:
                case ContentModel2.ContentKind.WindowsMultimediaMediaSwitch:
                case ContentModel2.ContentKind.CheckShowDrawDebug:
                case ContentModel2.ContentKind.CheckShowCachedLrcFile:
                case ContentModel2.ContentKind.CheckShowBitmaLrc:
                case ContentModel2.ContentKind.PlayerPaneBottomTitle:
                case ContentModel2.ContentKind.PlayerPaneBottomTime:
                case ContentModel2.ContentKind.PlayerPaneLyric:
                case ContentModel2.ContentKind.PlayerPaneBottomStatus:
                case ContentModel2.ContentKind.TitleBottomShow:
                case ContentModel2.ContentKind.PlayerPaneVolum:
                case ContentModel2.ContentKind.PlayerPaneVolumColor:
                case ContentModel2.ContentKind.PlayerPaneVolumColorTo:
                case ContentModel2.ContentKind.FolderClose:
                case ContentModel2.ContentKind.FolderCurrPlayList:
                case ContentModel2.ContentKind.FolderOpen:
                case ContentModel2.ContentKind.FootPanelCoverOff:
                case ContentModel2.ContentKind.BackPanelBottomTitlePlaylist:
                case ContentModel2.ContentKind.BackPanelList:
                case ContentModel2.ContentKind.FolderHistroy:
                // As in the image method, this case accepts the kind by its numeric value.
                case (ContentModel2.ContentKind)37:
                case ContentModel2.ContentKind.BuyTrack:
                case ContentModel2.ContentKind.ListView:
                case ContentModel2.ContentKind.ListDetails:
                case ContentModel2.ContentKind.ListThumbnail:
                case ContentModel2.ContentKind.BackPanelBottomMouseEnter:
                case ContentModel2.ContentKind.BackPanelBottomMouseLeave:
                case ContentModel2.ContentKind.BackPanelBottom:
                case ContentModel2.ContentKind.BackPanelTopMouseEnter:
                case ContentModel2.ContentKind.BackPanelTopMouseLeave:
                case ContentModel2.ContentKind.BackPanelTop:
                case ContentModel2.ContentKind.BackPanel:
                case ContentModel2.ContentKind.BackPanelBottomLyricFont:
                case ContentModel2.ContentKind.BackPanelBottomColor:
                case ContentModel2.ContentKind.BackPanelBottomFont:
                case ContentModel2.ContentKind.BackPanelTopFont:
                case ContentModel2.ContentKind.BackPanelBottomLyricColorTo:
                case ContentModel2.ContentKind.BackPanelBottomLyricColor:
                case ContentModel2.ContentKind.BackPanelBottomTitleInfoColor:
                case ContentModel2.ContentKind.BackPanelBottomTitleInfo:
                case ContentModel2.ContentKind.BackPanelBottomTitleColorTo:
                case ContentModel2.ContentKind.BackPanelBottomTitleColorFrom:
                case ContentModel2.ContentKind.BackPanelBottomTitle:
                case ContentModel2.ContentKind.FootPanelCover:
                case ContentModel2.ContentKind.BackPanelBottomTitlePlaylistName:
                case ContentModel2.ContentKind.BackPanelBottomPlaylist:
                case ContentModel2.ContentKind.FolderPlaylist:
                    // Every accepted kind gets AlbumPicture, even though the image method returns
                    // null for the same kind. A caller asking for both gets a style with no image
                    // behind it.
                    return ImageStyles.ImageStyle2.AlbumPicture;
            }
            // Reached only when neither guard is true and the kind is not in the list. The message
            // key matches the one used in the other two methods.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// NoInlining keeps this override as a separate frame. It uses the same two guards as the
        /// image method, in the same order. Unlike that method, each guard gives its own non-null
        /// alignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Alignment.BorderImageAlign GetContentShortTextImageAlign(ContentModel2.ContentKind type,
            Styling4.RenderContext item)
        {
            // When UseOQUIi7g1BrjIhymIf returns false, the answer is Center whatever the kind or
            // context is. That is the same value the switch gives, so for listed kinds this guard
            // does not change the result.
            if (!UseOQUIi7g1BrjIhymIf()) return Alignment.BorderImageAlign.Center;
            ContentModel2.ContentKind newType = type;
            // This is the only path that yields Left. For example, a listed kind such as
            // TrackPlaying, with the first guard passing and hMWdK0IirtYICX4dhCZi true for the
            // context, returns Left instead of the Center the switch would give.
            if (hMWdK0IirtYICX4dhCZi(item)) return Alignment.BorderImageAlign.Left;

            // The accepted kinds are the same set as in the two methods above. Keep all three
            // lists aligned when kinds change.
            switch (newType)
            {
                case ContentModel2.ContentKind.TrackClosed:
                case ContentModel2.ContentKind.TrackUnLike:
                case ContentModel2.ContentKind.TrackLike:
                case ContentModel2.ContentKind.TrackTurnNext:
                case ContentModel2.ContentKind.TrackRepeatAll:
                case ContentModel2.ContentKind.TrackTurnPrev:
                case ContentModel2.ContentKind.TrackTurnAppPlayListPrev:
                case ContentModel2.ContentKind.TrackPlaying:
                case ContentModel2.ContentKind.TrackPause:
                case ContentModel2.ContentKind.TrackStop:
                case ContentModel2.ContentKind.TrackLoading:
                case ContentModel2.ContentKind.TrackReload:
                case ContentModel2.ContentKind.ShortTextPictureBack:
                case ContentModel2.ContentKind.LyricDesktopLocked:
                case ContentModel2.ContentKind.LyricDesktopBackColor:
                case ContentModel2.ContentKind.LyricDesktopColor:
                case ContentModel2.ContentKind.LyricDesktopColorTo:
                case ContentModel2.ContentKind.LyricDesktop:
                case ContentModel2.ContentKind.WindowsMultimediaMediaSwitch:
                case ContentModel2.ContentKind.CheckShowDrawDebug:
                case ContentModel2.ContentKind.CheckShowCachedLrcFile:
                case ContentModel2.ContentKind.CheckShowBitmaLrc:
                case ContentModel2.ContentKind.PlayerPaneBottomTitle:
                case ContentModel2.ContentKind.PlayerPaneBottomTime:
                case ContentModel2.ContentKind.PlayerPaneLyric:
                case ContentModel2.ContentKind.PlayerPaneBottomStatus:
                case ContentModel2.ContentKind.TitleBottomShow:
                case ContentModel2.ContentKind.PlayerPaneVolum:
                case ContentModel2.ContentKind.PlayerPaneVolumColor:
                case ContentModel2.ContentKind.PlayerPaneVolumColorTo:
                case ContentModel2.ContentKind.FolderClose:
                case ContentModel2.ContentKind.FolderCurrPlayList:
                case ContentModel2.ContentKind.FolderOpen:
                case ContentModel2.ContentKind.FootPanelCoverOff:
                case ContentModel2.ContentKind.BackPanelBottomTitlePlaylist:
                case ContentModel2.ContentKind.BackPanelList:
                case ContentModel2.ContentKind.FolderHistroy:
                // This kind is again accepted by its numeric value, as in the two lists above.
                case (ContentModel2.ContentKind)37:
                case ContentModel2.ContentKind.BuyTrack:
                case ContentModel2.ContentKind.ListView:
                case ContentModel2.ContentKind.ListDetails:
                case ContentModel2.ContentKind.ListThumbnail:
                case ContentModel2.ContentKind.BackPanelBottomMouseEnter:
                case ContentModel2.ContentKind.BackPanelBottomMouseLeave:
                case ContentModel2.ContentKind.BackPanelBottom:
                case ContentModel2.ContentKind.BackPanelTopMouseEnter:
                case ContentModel2.ContentKind.BackPanelTopMouseLeave:
                case ContentModel2.ContentKind.BackPanelTop:
                case ContentModel2.ContentKind.BackPanel:
                case ContentModel2.ContentKind.BackPanelBottomLyricFont:
                case ContentModel2.ContentKind.BackPanelBottomColor:
                case ContentModel2.ContentKind.BackPanelBottomFont:
                case ContentModel2.ContentKind.BackPanelTopFont:
                case ContentModel2.ContentKind.BackPanelBottomLyricColorTo:
                case ContentModel2.ContentKind.BackPanelBottomLyricColor:
                case ContentModel2.ContentKind.BackPanelBottomTitleInfoColor:
                case ContentModel2.ContentKind.BackPanelBottomTitleInfo:
                case ContentModel2.ContentKind.BackPanelBottomTitleColorTo:
                case ContentModel2.ContentKind.BackPanelBottomTitleColorFrom:
                case ContentModel2.ContentKind.BackPanelBottomTitle:
                case ContentModel2.ContentKind.FootPanelCover:
                case ContentModel2.ContentKind.BackPanelBottomTitlePlaylistName:
                case ContentModel2.ContentKind.BackPanelBottomPlaylist:
                case ContentModel2.ContentKind.FolderPlaylist:
                    // Every accepted kind is centered. The context only matters through the guard
                    // above, and here it is not read at all.
                    return Alignment.BorderImageAlign.Center;
            }
            // As in the other methods, only an unlisted kind that passed both guards throws here.
            // The message comes from the same resource key.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }
    }
}
