/*
 * Answers background queries (angle, image, image style) for a back style under a render context.
 * Each method returns a neutral value before validating the style when the context's check
 * succeeds, so an out-of-range style throws only in the non-neutral case.
 */
namespace App.ContentText {
  public partial class ShortTextProvider : Rendering4.ColorTableBase {
    private const int BackStyleCount = 76;

    private static bool IsKnownBackStyle(ElementKinds.BackStyle style){int value = (int)style;
    // Accepts only 0 through 75: a style cast to 75 passes, while 76 or any negative value fails.
    return value >= 0 && value < BackStyleCount;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override float GetBackColorAngle(ElementKinds.BackStyle a, Styling4.RenderContext b){if(Utilities.ContextChecks.IsPlain(b)){return -1F;
    }
    if(!IsKnownBackStyle(a)){throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
    }
    return 90F;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override System.Drawing.Image GetBackImage(ElementKinds.BackStyle a, Styling4.RenderContext b){if(Utilities.ContextChecks.IsPlain(b)){return null;
    }
    if(!IsKnownBackStyle(a)){throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
    }
    return null;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override ImageStyles.ImageStyle2 GetBackImageStyle(ElementKinds.BackStyle a, Styling4.RenderContext b){if(UsesPlainImageStyle(b)){return ImageStyles.ImageStyle2.None;
    }
    if(!IsKnownBackStyle(a)){throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
    }
    return ImageStyles.ImageStyle2.Standard;
    }
  }
}
