/*
 * Three overrides answer short-text styling queries for a content kind and render context. Each
 * follows the same order: a default context gets a fallback value, a defined kind gets one fixed
 * value shared by every kind, and any other kind throws ArgumentOutOfRangeException with a message
 * looked up by numeric id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        public override float GetContentShortTextColorAngle(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            // The default context is checked before the kind, so it gets -1 even when the kind is
            // undefined.
            if (Utilities.ContextChecks.IsDefaultContext(context))
                return -1f;
            // IsDefined rejects an integer cast to the enum that matches no named member, so such
            // a value throws instead of getting 90.
            if (Enum.IsDefined(typeof(ContentModel2.ContentKind), kind))
                return 90;
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }
        public override Image GetContentShortTextImage(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            if (Utilities.ContextChecks.IsDefaultContext(context))
                return null;
            // Both branches return null, so the kind only decides whether an exception is thrown.
            if (Enum.IsDefined(typeof(ContentModel2.ContentKind), kind))
                return null;
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }
        public override ImageStyles.ImageStyle2 GetContentShortTextImageStyle(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            if (IsDefaultContext(context))
                return ImageStyles.ImageStyle2.Metal;
            // Every defined kind gets MetalOnLandscape, while the default context gets plain
            // Metal.
            if (Enum.IsDefined(typeof(ContentModel2.ContentKind), kind))
                return ImageStyles.ImageStyle2.MetalOnLandscape;
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }
    }
}
