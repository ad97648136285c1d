/*
 * Three overrides tell how a content image is drawn for a content kind and render context: the
 * image kind, the effect, and the replacement colour. Each one first checks whether the context is
 * inactive and, if so, returns an empty value. Otherwise it throws ArgumentOutOfRangeException
 * when the kind is not a declared enum member.
 */
using System;

namespace App.ContentText
{
    /// <summary>
    /// コンテンツ画像の種類と効果を提供する抽象クラスです。
    /// </summary>
    public partial class ShortTextProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// コンテンツ画像の種類を取得します。
        /// </summary>
        /// <param name="col">コンテンツの種類</param>
        /// <param name="bg">背景状態</param>
        /// <returns>画像の種類</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentImageV(ContentModel2.ContentKind col, Styling4.RenderContext bg)
        {
            ContentModel2.ContentKind c;
            // An inactive context returns before the kind is checked, so an undefined kind is not
            // rejected on this path.
            if (Utilities.ContextChecks.IsInactive(bg))
            {
                return Layout2.ShortTextResult.EmptyV;
            }
            c = col;
            // Enum.IsDefined rejects values outside the declared members, such as an integer cast
            // to ContentKind.
            if (!Enum.IsDefined(typeof(ContentModel2.ContentKind), c))
            {
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            // Every defined kind gets SaveV, so the kind changes only whether the method throws.
            return Layout2.ShortTextResult.SaveV;
        }

        /// <summary>
        /// コンテンツ画像の効果(ネガポジ反転)の種類を取得します。
        /// </summary>
        /// <param name="col">コンテンツの種類</param>
        /// <param name="bg">背景状態</param>
        /// <returns>効果画像の種類</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ImageEffects.ImageEffectKind GetContentImageEffect(ContentModel2.ContentKind col, Styling4.RenderContext bg)
        {
            ContentModel2.ContentKind c;
            if (Utilities.ContextChecks.IsInactive(bg))
            {
                return ImageEffects.ImageEffectKind.Empty;
            }
            c = col;
            if (!Enum.IsDefined(typeof(ContentModel2.ContentKind), c))
            {
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            // Only the Dark context gets NegaPosi, and any other active context gets None.
            if (bg == Styling4.RenderContext.Dark)
            {
                return ImageEffects.ImageEffectKind.NegaPosi;
            }
            return ImageEffects.ImageEffectKind.None;
        }

        /// <summary>
        /// コンテンツ画像の効果(色置換)の置換色を取得します。
        /// </summary>
        /// <param name="col">コンテンツの種類</param>
        /// <param name="bg">背景状態</param>
        /// <returns>置換色</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetContentImageColorMap(ContentModel2.ContentKind col, Styling4.RenderContext bg)
        {
            ContentModel2.ContentKind c;
            // This method uses IsColorMapInactive instead of ContextChecks.IsInactive, so the
            // condition for an empty result can differ from the other two methods.
            if (IsColorMapInactive(bg))
            {
                return System.Drawing.Color.Empty;
            }
            c = col;
            if (!Enum.IsDefined(typeof(ContentModel2.ContentKind), c))
            {
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            // Both return paths give Color.Empty, so the kind matters only for the exception.
            return System.Drawing.Color.Empty;
        }
    }
}
