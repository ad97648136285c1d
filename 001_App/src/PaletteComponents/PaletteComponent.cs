/*
 * Gives direct access to single members of many palette, layout, appearance and painting types
 * through static accessors that each take an untyped object, cast it to one concrete type and
 * return one member of it as object. The accessors share no state and need no call order, and each
 * result depends only on the argument passed in. Callers must already know the concrete type they
 * hold: a mismatched argument fails at the cast with InvalidCastException, and a null argument
 * fails with NullReferenceException before any member is read. Any member that is a value type
 * comes back boxed, so the caller gets a detached copy. Every accessor carries NoInlining, so the
 * JIT keeps each one as its own call instead of folding the cast and read into the caller.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using d3qDKWFmrHBQsSfwG2W;
using ElementSettings;
using GridLayoutAppearance;
using DockingAppearance;
using r7s9yy0sR8dmLHJQflk;
using fjWec6AFyeS53ekdYeR;
using DockingStyleOverrides;
using Drawing;
using Styling;
using Styling.Variants;
using BackgroundOverrides;
using DataGridStyling;
using GridAppearance;
using PaletteInterfaces;
using PaintContexts;

namespace PaletteComponents
{
    public partial class PaletteComponent : Component, BaseRenderer
    {
        /// <summary>
        /// ReadPaletteState1 through ReadPaletteState9 all cast to ContextInfo and differ only in
        /// which member they return, so the numeric suffix, not the parameter, decides what comes
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPaletteState1(object source)
        {
            // A null source throws NullReferenceException here whether ContextInfo is a class
            // (member access on null) or a struct (unboxing null). A source of any other type
            // throws InvalidCastException, and nothing catches either exception, so it reaches the
            // caller.
            return ((ContextInfo)source).gpPICcGe6Qr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPaletteState2(object source)
        {
            return ((ContextInfo)source).HaKICEDlTRF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPaletteState3(object source)
        {
            return ((ContextInfo)source).WFPIC3U4ORm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPaletteState4(object source)
        {
            return ((ContextInfo)source).IjuICAKoB0h;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPaletteState5(object source)
        {
            return ((ContextInfo)source).SW5IWsIfbgl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPaletteState6(object source)
        {
            return ((ContextInfo)source).s75IW7Q6AEn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPaletteState7(object source)
        {
            return ((ContextInfo)source).E3jIWn3t1EN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPaletteState8(object source)
        {
            return ((ContextInfo)source).YjsIWbL7SLk;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPaletteState9(object source)
        {
            return ((ContextInfo)source).TlAIWCf1qLU;
        }

        /// <summary>
        /// The LayoutMetrics readers are not all in one place: this run covers eight of them, and
        /// ReadLayout9 through ReadLayout14 appear further down with the same cast and the same
        /// shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout1(object source)
        {
            // For example, passing a LayoutMetrics instance returns its mwwIabEg2Up value as
            // object. Passing a ColorSpec instead raises InvalidCastException at this cast rather
            // than returning null.
            return ((LayoutMetrics)source).mwwIabEg2Up;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout2(object source)
        {
            return ((LayoutMetrics)source).rhCIay938m4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout3(object source)
        {
            return ((LayoutMetrics)source).XaIIaCquboF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout4(object source)
        {
            return ((LayoutMetrics)source).aXWIaNuMFMT;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout5(object source)
        {
            return ((LayoutMetrics)source).KSjIaMb6uF6;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout6(object source)
        {
            return ((LayoutMetrics)source).aWDIahDHshD;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout7(object source)
        {
            return ((LayoutMetrics)source).w7tIaiGmWkq;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout8(object source)
        {
            return ((LayoutMetrics)source).RkCIamWCbTf;
        }

        /// <summary>
        /// ReadColor1 to ReadColor3 are continued by ReadColor4 to ReadColor7 further down. All
        /// seven cast to ColorSpec, and each returns a different member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadColor1(object source)
        {
            return ((ColorSpec)source).rrTIBzkROQ5;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadColor2(object source)
        {
            return ((ColorSpec)source).pcxINPvxrHA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadColor3(object source)
        {
            return ((ColorSpec)source).aKoINI0K5L9;
        }

        /// <summary>
        /// ReadButton1, ReadButton2 and ReadButton3 all cast to BackNavigation but return Back,
        /// AtRIyPsSGmA and Content respectively, so each suffix maps to a fixed member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadButton1(object source)
        {
            return ((BackNavigation)source).Back;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadText1(object source)
        {
            return ((TextSpec)source).mD0r5lWaBD9;
        }

        /// <summary>
        /// ReadBorder1, ReadBorder2 and ReadBorder3 cast to LayoutAppearanceSet and return its
        /// ListAppearance, SheetAppearance and FirstCustomAppearance members, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadBorder1(object source)
        {
            return ((LayoutAppearanceSet)source).ListAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadBorder2(object source)
        {
            return ((LayoutAppearanceSet)source).SheetAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadImage1(object source)
        {
            return ((ImageSpec)source).ICeIBM2i8Zq;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadImage2(object source)
        {
            return ((ImageSpec)source).Lx0IBh5vUhm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadImage3(object source)
        {
            return ((ImageSpec)source).XkcIBivpy65;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadImage4(object source)
        {
            return ((ImageSpec)source).q0OIB8fEnG7;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadState1(object source)
        {
            return ((StateSpec)source).f7eIB1Cv4wa;
        }

        /// <summary>
        /// The seven DockAppearanceSet readers are spread over three places (Header1 to 3 here, 4
        /// and 5 later, 6 and 7 near the end). Each returns one named appearance member of the set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadHeader1(object source)
        {
            return ((DockAppearanceSet)source).LowProfileAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadHeader2(object source)
        {
            return ((DockAppearanceSet)source).DockAutoHideAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadHeader3(object source)
        {
            return ((DockAppearanceSet)source).Custom3Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadShadow1(object source)
        {
            return ((ShadowSpec)source).znsrpa7DPMl;
        }

        /// <summary>
        /// Several readers return a member named Back from different source types: BackNavigation,
        /// BackNode, StyledPanel and BackHolder. They cannot stand in for each other, because each
        /// cast accepts only its own type or, where that type is a class, a type derived from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadIcon1(object source)
        {
            return ((BackNode)source).Back;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadGlyph1(object source)
        {
            return ((AnchorStyles2)source).mWJre3nNDaU;
        }

        /// <summary>
        /// ReadTab1 is the only reader that casts to PaintContext, so a PaintContext argument
        /// passed to any other accessor here fails at that accessor's cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadTab1(object source)
        {
            return ((PaintContext)source).Y4uIXJfxV3J;
        }

        /// <summary>
        /// ReadLayout9 and ReadLayout10 repeat the LayoutMetrics cast from the first run. They
        /// return further members of the same instance, so several readers can be called on one
        /// object in any order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout9(object source)
        {
            return ((LayoutMetrics)source).Ms8IaFSn10D;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout10(object source)
        {
            return ((LayoutMetrics)source).fwtIaDCfxxe;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadColor4(object source)
        {
            return ((ColorSpec)source).ljHIBAjnXtO;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadColor5(object source)
        {
            return ((ColorSpec)source).yqdINsZDVV9;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadColor6(object source)
        {
            return ((ColorSpec)source).U8pIN7QO0na;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadColor7(object source)
        {
            return ((ColorSpec)source).B34INFBt6jT;
        }

        /// <summary>
        /// ReadGradient1 and ReadGradient2 (further down) both cast to GradientSpec and return its
        /// scvrhJx7m2o and NBwrhWUUS3E members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadGradient1(object source)
        {
            return ((GradientSpec)source).scvrhJx7m2o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadButton2(object source)
        {
            return ((BackNavigation)source).AtRIyPsSGmA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadBorder3(object source)
        {
            return ((LayoutAppearanceSet)source).FirstCustomAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadHeader4(object source)
        {
            return ((DockAppearanceSet)source).Custom1Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadHeader5(object source)
        {
            return ((DockAppearanceSet)source).Custom2Appearance;
        }

        /// <summary>
        /// ReadGlyph1 to ReadGlyph4 all cast to AnchorStyles2 and return four distinct members, one
        /// of which is Heading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadGlyph2(object source)
        {
            return ((AnchorStyles2)source).UM2reAhlLC3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadIcon2(object source)
        {
            return ((BackNode)source).qNHWpMMao2L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadGlyph3(object source)
        {
            return ((AnchorStyles2)source).Heading;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadGlyph4(object source)
        {
            return ((AnchorStyles2)source).jPOri0r3LRG;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout11(object source)
        {
            return ((LayoutMetrics)source).JFTIanVD9Kf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout12(object source)
        {
            return ((LayoutMetrics)source).oyuIa2bqcZA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout13(object source)
        {
            return ((LayoutMetrics)source).teCIaYsk38R;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLayout14(object source)
        {
            return ((LayoutMetrics)source).z7LIa6d9Dt0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadImage5(object source)
        {
            return ((ImageSpec)source).Ja2IBDqC6Nm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadImage6(object source)
        {
            return ((ImageSpec)source).GBjIBYMa9aQ;
        }

        /// <summary>
        /// The six StripeSpec readers sit together and return six different members. Each call
        /// unwraps the argument again, with no caching between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadStripe1(object source)
        {
            return ((StripeSpec)source).iZ7INeIKsRl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadStripe2(object source)
        {
            return ((StripeSpec)source).Ii2INjZHAYp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadStripe3(object source)
        {
            return ((StripeSpec)source).C2rIN9BSNPy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadStripe4(object source)
        {
            return ((StripeSpec)source).NG8INZ5Qt2R;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadStripe5(object source)
        {
            return ((StripeSpec)source).kZDINLT52Tn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadStripe6(object source)
        {
            return ((StripeSpec)source).BdKINgXpbgh;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadGradient2(object source)
        {
            return ((GradientSpec)source).NBwrhWUUS3E;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadButton3(object source)
        {
            return ((BackNavigation)source).Content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadHeader6(object source)
        {
            return ((DockAppearanceSet)source).HighProfileAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadHeader7(object source)
        {
            return ((DockAppearanceSet)source).StandardProfileAppearance;
        }

        /// <summary>
        /// ReadLabel1, ReadLabel2 and ReadLabel3 cast to StyledPanel and return Content, Back and
        /// BorderStyle. They are interleaved with the OffsetSpec and ArrowSpec readers, but none of
        /// these methods depends on another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLabel1(object source)
        {
            return ((StyledPanel)source).Content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadOffset1(object source)
        {
            return ((OffsetSpec)source).tdIIJe5iuCn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLabel2(object source)
        {
            return ((StyledPanel)source).Back;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadOffset2(object source)
        {
            return ((OffsetSpec)source).jiQIJSdsYG4;
        }

        /// <summary>
        /// ArrowSpec has six readers: the first two sit here, and the remaining four follow after
        /// ReadLabel3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadArrow1(object source)
        {
            return ((ArrowSpec)source).Ka9rM1OJ4U6;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadArrow2(object source)
        {
            return ((ArrowSpec)source).vyprMHvmEy4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLabel3(object source)
        {
            return ((StyledPanel)source).BorderStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadArrow3(object source)
        {
            return ((ArrowSpec)source).N1IrGRVGyBA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadArrow4(object source)
        {
            return ((ArrowSpec)source).ItRrGgALtFj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadArrow5(object source)
        {
            return ((ArrowSpec)source).DVArGoBQk5K;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadArrow6(object source)
        {
            return ((ArrowSpec)source).vL3rGU4disK;
        }

        /// <summary>
        /// ReadCorner1 and ReadCorner2 cast to CornerSpec and return its Ld4rhPVebct and
        /// ImGrh7k2lCk members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadCorner1(object source)
        {
            return ((CornerSpec)source).Ld4rhPVebct;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadCorner2(object source)
        {
            return ((CornerSpec)source).ImGrh7k2lCk;
        }

        /// <summary>
        /// ReadSpacing1 to ReadSpacing3 cast to AppearanceElement. The ElementStyle and
        /// MinimalElementStyle readers sit between the first and second of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadSpacing1(object source)
        {
            return ((AppearanceElement)source).isfrZOP2M7r;
        }

        /// <summary>
        /// ReadTextBlock1 and ReadCaption1 both return a member named Content, but ReadTextBlock1
        /// casts to ElementStyle and ReadCaption1 to MinimalElementStyle. The caller must choose
        /// the accessor that matches the runtime type it holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadTextBlock1(object source)
        {
            return ((ElementStyle)source).Content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadCaption1(object source)
        {
            return ((MinimalElementStyle)source).Content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadSpacing2(object source)
        {
            return ((AppearanceElement)source).nA2rZ64O42d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadSpacing3(object source)
        {
            return ((AppearanceElement)source).TRZrZf5R6xR;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFrame1(object source)
        {
            return ((BackHolder)source).Back;
        }

        /// <summary>
        /// ReadRound1 casts to PaintElement and returns t8BIGP008Ae. As in every accessor here, a
        /// value-type member would come back boxed, so changing the result does not change the
        /// source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadRound1(object source)
        {
            return ((PaintElement)source).t8BIGP008Ae;
        }

        /// <summary>
        /// ReadPadding1 returns the BackgroundStyle member of a GridBackgroundStyle. The method
        /// name does not describe what is read; the cast and the member do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPadding1(object source)
        {
            return ((GridBackgroundStyle)source).BackgroundStyle;
        }

        /// <summary>
        /// The result is typed object, so the caller must cast it back to the member's type before
        /// use. A wrong type there fails at the call site, not inside this accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadSize1(object source)
        {
            return ((AppearanceSet)source).NormalAppearance;
        }
    }
}
