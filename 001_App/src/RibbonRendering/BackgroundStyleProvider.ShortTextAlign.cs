/*
 * Maps each content kind to three layout answers for short text: a trimming mode, a horizontal
 * alignment and a vertical alignment. Each of the three overrides switches over the same set of
 * sixty-four kinds, and none of them reads the render context, so the answer depends on the kind
 * alone. A kind outside that set falls to the default branch and throws
 * ArgumentOutOfRangeException. A kind added to ContentKind therefore has to be listed in all three
 * switches, or every call for it throws.
 */
using Rendering4;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ContentModel2;
using Styling4;
using Resources2;
using Layout2;
using TextTrimming;

namespace RibbonRendering
{
  public partial class BackgroundStyleProvider : ColorTableBase
  {
    /// <summary>
    /// Returns the trimming mode for short text of the given kind. Every listed kind gets the same
    /// answer, text, so the switch serves only to reject kinds it does not list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override TrimResult GetContentShortTextTrim(ContentKind kind, RenderContext context)
    {
      // The sixty-four cases here are the same kinds the two alignment methods accept, so all
      // three methods accept and reject the same values.
      switch (kind)
      {
        case ContentKind.un:
        // This kind is written by its numeric value instead of a member name, and it is treated
        // like the named kinds around it in all three methods.
        case (ContentModel2.ContentKind)1:
        case ContentKind.@in:
        case ContentKind.in_high:
        case ContentKind.un_high:
        case ContentKind.fn:
        case ContentKind.fn_high:
        case ContentKind.nt:
        case ContentKind.nt_high:
        case ContentKind.len:
        case ContentKind.data1:
        case ContentKind.data1_high:
        case ContentKind.data2:
        case ContentKind.data2_high:
        case ContentKind.data3:
        case ContentKind.data3_high:
        case ContentKind.shapeplugin:
        case ContentKind.manager:
        case ContentKind.manager_high:
        case ContentKind.ClipMovie:
        case ContentKind.ClipMovie_high:
        case ContentKind.random:
        case ContentKind.theme_fn:
        case ContentKind.theme_fn2:
        case ContentKind.theme_fn_high:
        case ContentKind.theme_fn2_high:
        case ContentKind.display:
        case ContentKind.display_high:
        case ContentKind.play:
        case ContentKind.play_high:
        case ContentKind.sys:
        case ContentKind.sys_high:
        case ContentKind.exist:
        case ContentKind.exist_high:
        case ContentKind.kind:
        case ContentKind.kind_high:
        case ContentKind.conti:
        case ContentKind.conti_high:
        case ContentKind.exp:
        case ContentKind.exp_high:
        case ContentKind.sel:
        case ContentKind.sel_high:
        case ContentKind.first_ws:
        case ContentKind.first_ws_high:
        case ContentKind.RandomLink:
        case ContentKind.RandomLink_high:
        case ContentKind.img:
        case ContentKind.img_high:
        case ContentKind.annotation:
        case ContentKind.annotation_high:
        case ContentKind.xmlout:
        case ContentKind.evout:
        case ContentKind.xmlin:
        case ContentKind.raw:
        case ContentKind.eko:
        case ContentKind.list_bar:
        case ContentKind.add:
        case ContentKind.first_ws_trim_nn:
        case ContentKind.f_high:
        case ContentKind.len_high:
        case ContentKind.xmlout_high:
        case ContentKind.evout_high:
        case ContentKind.xmlin_high:
        case ContentKind.raw_high:
          // Each case above falls through to this single return, so moving a kind out of the list
          // turns its result into an exception and does not give another mode.
          return TrimResult.text;
        default:
          // Any value not listed above ends here, including casts of numbers that ContentKind has
          // no case for. The message text is read from the resource table and is not written
          // inline.
          throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
      }
    }

    /// <summary>
    /// Returns the horizontal alignment for short text of the given kind. Thirty-four kinds align
    /// left, twenty-nine align center and only theme_fn2 aligns right.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override ShortTextResult GetContentShortTextH(ContentKind kind, RenderContext context)
    {
      // The groups are split by alignment, not by family. For each kind, check which group it sits
      // in before assuming it matches its neighbours.
      switch (kind)
      {
        // A _high kind does not always follow its base kind here. For example, nt is centered
        // while nt_high is left, and data2 is left while data2_high is centered. Each variant has
        // to be placed on its own.
        case ContentKind.nt_high:
        case ContentKind.len:
        case ContentKind.data2:
        case ContentKind.data3_high:
        case ContentKind.ClipMovie:
        case ContentKind.ClipMovie_high:
        case ContentKind.random:
        case ContentKind.theme_fn:
        case ContentKind.theme_fn_high:
        case ContentKind.theme_fn2_high:
        case ContentKind.display:
        case ContentKind.play:
        case ContentKind.play_high:
        case ContentKind.sys:
        case ContentKind.sys_high:
        case ContentKind.exist:
        case ContentKind.exist_high:
        case ContentKind.kind:
        case ContentKind.kind_high:
        case ContentKind.conti:
        case ContentKind.conti_high:
        case ContentKind.exp_high:
        case ContentKind.sel:
        case ContentKind.sel_high:
        case ContentKind.first_ws:
        case ContentKind.first_ws_high:
        case ContentKind.RandomLink:
        case ContentKind.RandomLink_high:
        case ContentKind.img:
        case ContentKind.img_high:
        case ContentKind.annotation:
        case ContentKind.annotation_high:
        case ContentKind.xmlout:
        case ContentKind.evout:
          // This value is shared by the left group, from nt_high through evout.
          return ShortTextResult.left;
        // The center group includes the value-cast kind and all the xml, raw and evout _high
        // kinds. Their base kinds xmlout and evout are in the left group, while xmlin and raw are
        // centered.
        case ContentKind.un:
        case (ContentModel2.ContentKind)1:
        case ContentKind.@in:
        case ContentKind.in_high:
        case ContentKind.un_high:
        case ContentKind.fn:
        case ContentKind.fn_high:
        case ContentKind.nt:
        case ContentKind.data1:
        case ContentKind.data1_high:
        case ContentKind.data2_high:
        case ContentKind.data3:
        case ContentKind.shapeplugin:
        case ContentKind.manager:
        case ContentKind.manager_high:
        case ContentKind.display_high:
        case ContentKind.exp:
        case ContentKind.xmlin:
        case ContentKind.raw:
        case ContentKind.eko:
        case ContentKind.list_bar:
        case ContentKind.add:
        case ContentKind.first_ws_trim_nn:
        case ContentKind.f_high:
        case ContentKind.len_high:
        case ContentKind.xmlout_high:
        case ContentKind.evout_high:
        case ContentKind.xmlin_high:
        case ContentKind.raw_high:
          return ShortTextResult.center;
        // theme_fn2 is the only right-aligned kind. Its variant theme_fn2_high and its sibling
        // theme_fn both stay in the left group.
        case ContentKind.theme_fn2:
          return ShortTextResult.right;
        default:
          // Same guard as in the trimming method. Any kind missing from all three groups throws
          // instead of getting a default alignment.
          throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
      }
    }

    /// <summary>
    /// Returns the vertical alignment for short text. Every listed kind is centered except
    /// img_high, which aligns left even though img itself is centered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override ShortTextResult GetContentShortTextV(ContentKind kind, RenderContext context)
    {
      // Nearly every kind shares one case group here. To change a single kind's vertical
      // alignment, move it out of this group into its own case, as img_high is.
      switch (kind)
      {
        case ContentKind.un:
        case (ContentModel2.ContentKind)1:
        case ContentKind.@in:
        case ContentKind.in_high:
        case ContentKind.un_high:
        case ContentKind.fn:
        case ContentKind.fn_high:
        case ContentKind.nt:
        case ContentKind.nt_high:
        case ContentKind.len:
        case ContentKind.data1:
        case ContentKind.data1_high:
        case ContentKind.data2:
        case ContentKind.data2_high:
        case ContentKind.data3:
        case ContentKind.data3_high:
        case ContentKind.shapeplugin:
        case ContentKind.manager:
        case ContentKind.manager_high:
        case ContentKind.ClipMovie:
        case ContentKind.ClipMovie_high:
        case ContentKind.random:
        case ContentKind.theme_fn:
        case ContentKind.theme_fn2:
        case ContentKind.theme_fn_high:
        case ContentKind.theme_fn2_high:
        case ContentKind.display:
        case ContentKind.display_high:
        case ContentKind.play:
        case ContentKind.play_high:
        case ContentKind.sys:
        case ContentKind.sys_high:
        case ContentKind.exist:
        case ContentKind.exist_high:
        case ContentKind.kind:
        case ContentKind.kind_high:
        case ContentKind.conti:
        case ContentKind.conti_high:
        case ContentKind.exp:
        case ContentKind.exp_high:
        case ContentKind.sel:
        case ContentKind.sel_high:
        case ContentKind.first_ws:
        case ContentKind.first_ws_high:
        case ContentKind.RandomLink:
        case ContentKind.RandomLink_high:
        case ContentKind.img:
        case ContentKind.annotation:
        case ContentKind.annotation_high:
        case ContentKind.xmlout:
        case ContentKind.evout:
        case ContentKind.xmlin:
        case ContentKind.raw:
        case ContentKind.eko:
        case ContentKind.list_bar:
        case ContentKind.add:
        case ContentKind.first_ws_trim_nn:
        case ContentKind.f_high:
        case ContentKind.len_high:
        case ContentKind.xmlout_high:
        case ContentKind.evout_high:
        case ContentKind.xmlin_high:
        case ContentKind.raw_high:
          return ShortTextResult.center;
        // The only kind outside the center group. Its horizontal alignment is also left, so short
        // text for img_high sits at the left on both axes.
        case ContentKind.img_high:
          return ShortTextResult.left;
        default:
          // Reached only by kinds that none of the three methods list, so this rejects the same
          // values as the other two guards.
          throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
      }
    }
  }
}
