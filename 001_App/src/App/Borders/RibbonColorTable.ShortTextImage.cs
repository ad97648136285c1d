/*
 * Supplies the alignment, angle and image that RibbonColorTable reports for a content kind's short
 * text. Each of the three overrides works the same way. It first asks ContextChecks.IsNull about
 * the render context and returns a fallback value (None, -1 or null) when that check is true.
 * Otherwise it matches the kind against the same fixed list and returns one constant for all of
 * them, or throws for anything not listed. The methods share no state and need no call order, but
 * a kind added to one list must be added to the other two, or only some methods will accept it.
 */
using Alignment;
using ContentModel2;
using Rendering4;
using Resources2;
using Styling4;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Utilities;

namespace App.Borders;

public partial class RibbonColorTable : ColorTableBase
{
    /// <summary>
    /// Returns item's description text alignment.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override BorderImageAlign GetContentShortTextColorAlign(ContentKind item, RenderContext flag)
    {
        // The context check comes before the kind is looked at. A context that counts as null
        // therefore yields None even for a kind that is not listed below, and such a kind only
        // throws when the context passes the check.
        if (ContextChecks.IsNull(flag))
            return BorderImageAlign.None;

        // The switch only separates accepted kinds from rejected ones. Every listed kind gets the
        // same alignment, so there is no per-kind styling here to preserve.
        switch (item)
        {
            // Some cases are written as casts of plain numbers such as 0, 3, 35, 36 and 52. They
            // are accepted exactly like the named members, so keep them when editing the list.
            case (ContentModel2.ContentKind)0:
            case ContentKind.Video:
            case ContentKind.Audio:
            case (ContentModel2.ContentKind)3:
            case ContentKind.SubtitleN:
            case ContentKind.SubtitleW:
            case ContentKind.Chapter:
            case ContentKind.IFrame:
            case ContentKind.IFrameN:
            case ContentKind.IFrameW:
            case ContentKind.AddedAudio:
            case ContentKind.AddedAudioW:
            case ContentKind.Bookmark:
            case ContentKind.MarkerAddone:
            case ContentKind.MarkerImage:
            case ContentKind.MarkerAll:
            case ContentKind.MarkerAllImage:
            case ContentKind.SimpleVideo:
            case ContentKind.SimpleVideoV:
            case ContentKind.MotionVideo:
            case ContentKind.MotionVideoV:
            case ContentKind.AppearanceVideo:
            case ContentKind.AppearanceVideoV:
            case ContentKind.Backup:
            case ContentKind.Live:
            case ContentKind.Live2:
            case ContentKind.Live3:
            case ContentKind.LiveV:
            case ContentKind.Live2V:
            case ContentKind.Live3V:
            case ContentKind.VideoG:
            case ContentKind.VideoGT:
            case ContentKind.VideoGV:
            case ContentKind.VideoGTV:
            case ContentKind.Comment:
            case (ContentModel2.ContentKind)35:
            case (ContentModel2.ContentKind)36:
            case ContentKind.Index:
            case ContentKind.BgImage:
            case ContentKind.BgImage2:
            case ContentKind.Script:
            case ContentKind.Database:
            case ContentKind.Questionnaire:
            case ContentKind.QuestionnaireD:
            case ContentKind.QuestionnaireV:
            case ContentKind.Graph:
            case ContentKind.GraphD:
            case ContentKind.AnalogueVideo:
            case ContentKind.AnalogueVideoU:
            case ContentKind.Video2:
            case ContentKind.MovingVideo:
            case ContentKind.MovingVideoU:
            case (ContentModel2.ContentKind)52:
            case ContentKind.MenuFrame:
            case ContentKind.Linkage:
            case ContentKind.ImageLot:
            case ContentKind.ImageLotD:
            case ContentKind.Broadcasting:
            case ContentKind.Walkthrough:
            case ContentKind.Instruction:
            case ContentKind.SelfMarker:
            case ContentKind.SelfMarkerV:
            case ContentKind.MarkerVideo:
            case ContentKind.MarkerVideoW:
                // A listed kind with a context that passes the check, for example Video, ends here
                // and gets Center.
                return BorderImageAlign.Center;
        }

        // An enum variable can hold any integer, so a value such as (ContentKind)999 matches no
        // case and reaches this throw. The exception message comes from ResourceStrings by numeric
        // key, and all three methods use the same key.
        throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
    }

    /// <summary>
    /// Returns item's description text angle by degree.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override float GetContentShortTextColorAngle(ContentKind item, RenderContext flag)
    {
        // -1 is the fallback when the context check is true. It can't be confused with the 90
        // returned for listed kinds, so callers can tell the two outcomes apart by value.
        if (ContextChecks.IsNull(flag))
            return -1;

        // This is the same kind list as the alignment method, kept in the same order. The match
        // decides only between returning 90 and throwing.
        switch (item)
        {
            // As above, the numeric casts 0, 3, 35, 36 and 52 are part of the accepted set and
            // must stay in step with the other two switches.
            case (ContentModel2.ContentKind)0:
            case ContentKind.Video:
            case ContentKind.Audio:
            case (ContentModel2.ContentKind)3:
            case ContentKind.SubtitleN:
            case ContentKind.SubtitleW:
            case ContentKind.Chapter:
            case ContentKind.IFrame:
            case ContentKind.IFrameN:
            case ContentKind.IFrameW:
            case ContentKind.AddedAudio:
            case ContentKind.AddedAudioW:
            case ContentKind.Bookmark:
            case ContentKind.MarkerAddone:
            case ContentKind.MarkerImage:
            case ContentKind.MarkerAll:
            case ContentKind.MarkerAllImage:
            case ContentKind.SimpleVideo:
            case ContentKind.SimpleVideoV:
            case ContentKind.MotionVideo:
            case ContentKind.MotionVideoV:
            case ContentKind.AppearanceVideo:
            case ContentKind.AppearanceVideoV:
            case ContentKind.Backup:
            case ContentKind.Live:
            case ContentKind.Live2:
            case ContentKind.Live3:
            case ContentKind.LiveV:
            case ContentKind.Live2V:
            case ContentKind.Live3V:
            case ContentKind.VideoG:
            case ContentKind.VideoGT:
            case ContentKind.VideoGV:
            case ContentKind.VideoGTV:
            case ContentKind.Comment:
            case (ContentModel2.ContentKind)35:
            case (ContentModel2.ContentKind)36:
            case ContentKind.Index:
            case ContentKind.BgImage:
            case ContentKind.BgImage2:
            case ContentKind.Script:
            case ContentKind.Database:
            case ContentKind.Questionnaire:
            case ContentKind.QuestionnaireD:
            case ContentKind.QuestionnaireV:
            case ContentKind.Graph:
            case ContentKind.GraphD:
            case ContentKind.AnalogueVideo:
            case ContentKind.AnalogueVideoU:
            case ContentKind.Video2:
            case ContentKind.MovingVideo:
            case ContentKind.MovingVideoU:
            case (ContentModel2.ContentKind)52:
            case ContentKind.MenuFrame:
            case ContentKind.Linkage:
            case ContentKind.ImageLot:
            case ContentKind.ImageLotD:
            case ContentKind.Broadcasting:
            case ContentKind.Walkthrough:
            case ContentKind.Instruction:
            case ContentKind.SelfMarker:
            case ContentKind.SelfMarkerV:
            case ContentKind.MarkerVideo:
            case ContentKind.MarkerVideoW:
                // Every accepted kind reports 90 degrees. For example, Audio with a context that
                // passes the check gives 90, while the same kind with a context that counts as
                // null gives -1.
                return 90;
        }

        // Only values absent from the list get here, and only when the context passed the check.
        // The exception type and message match the other two methods.
        throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
    }

    /// <summary>
    /// Returns item's image.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override Image GetContentShortTextImage(ContentKind item, RenderContext flag)
    {
        // Both this early return and the switch below return null. The context check therefore
        // only decides whether an unlisted kind returns null or throws.
        if (ContextChecks.IsNull(flag))
            return null;

        // Uses the same kind list as the alignment and angle methods. No image is built or looked
        // up for any listed kind.
        switch (item)
        {
            // The numeric casts here mirror those in the other two switches and are accepted the
            // same way.
            case (ContentModel2.ContentKind)0:
            case ContentKind.Video:
            case ContentKind.Audio:
            case (ContentModel2.ContentKind)3:
            case ContentKind.SubtitleN:
            case ContentKind.SubtitleW:
            case ContentKind.Chapter:
            case ContentKind.IFrame:
            case ContentKind.IFrameN:
            case ContentKind.IFrameW:
            case ContentKind.AddedAudio:
            case ContentKind.AddedAudioW:
            case ContentKind.Bookmark:
            case ContentKind.MarkerAddone:
            case ContentKind.MarkerImage:
            case ContentKind.MarkerAll:
            case ContentKind.MarkerAllImage:
            case ContentKind.SimpleVideo:
            case ContentKind.SimpleVideoV:
            case ContentKind.MotionVideo:
            case ContentKind.MotionVideoV:
            case ContentKind.AppearanceVideo:
            case ContentKind.AppearanceVideoV:
            case ContentKind.Backup:
            case ContentKind.Live:
            case ContentKind.Live2:
            case ContentKind.Live3:
            case ContentKind.LiveV:
            case ContentKind.Live2V:
            case ContentKind.Live3V:
            case ContentKind.VideoG:
            case ContentKind.VideoGT:
            case ContentKind.VideoGV:
            case ContentKind.VideoGTV:
            case ContentKind.Comment:
            case (ContentModel2.ContentKind)35:
            case (ContentModel2.ContentKind)36:
            case ContentKind.Index:
            case ContentKind.BgImage:
            case ContentKind.BgImage2:
            case ContentKind.Script:
            case ContentKind.Database:
            case ContentKind.Questionnaire:
            case ContentKind.QuestionnaireD:
            case ContentKind.QuestionnaireV:
            case ContentKind.Graph:
            case ContentKind.GraphD:
            case ContentKind.AnalogueVideo:
            case ContentKind.AnalogueVideoU:
            case ContentKind.Video2:
            case ContentKind.MovingVideo:
            case ContentKind.MovingVideoU:
            case (ContentModel2.ContentKind)52:
            case ContentKind.MenuFrame:
            case ContentKind.Linkage:
            case ContentKind.ImageLot:
            case ContentKind.ImageLotD:
            case ContentKind.Broadcasting:
            case ContentKind.Walkthrough:
            case ContentKind.Instruction:
            case ContentKind.SelfMarker:
            case ContentKind.SelfMarkerV:
            case ContentKind.MarkerVideo:
            case ContentKind.MarkerVideoW:
                // Every listed kind returns null, so callers must handle a null image whatever the
                // kind. Image is disposable, but no instance is created here.
                return null;
        }

        // An unlisted value with a context that passes the check throws instead of returning null.
        // This is the only outcome of this method that is not null.
        throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
    }
}
