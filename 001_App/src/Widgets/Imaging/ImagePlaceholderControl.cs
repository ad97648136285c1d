/*
 * Defines a legend mapping item that stands in for an image, with no picture, localized display
 * text, empty alt text and fixed defaults for image size, heading and description. Its constructor
 * hands the host and style owner to MappingItemBase, then logs through a static startup call. The
 * property overrides forward to the base unchanged, only adding designer default-value metadata.
 * Two static helpers return constant flags.
 */
namespace Widgets.Imaging {
    public class ImagePlaceholderControl : Symbology.Legend.MappingItemBase {
        /// <summary>
        /// The base constructor runs first with the host and style owner, then InitializeComponents
        /// logs; no instance state is set here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ImagePlaceholderControl(HostControl host, StyleOwner styleOwner) : base(host, styleOwner) { InitializeComponents(); }
        /// <summary>
        /// Returning null gives the item no image to draw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override System.Drawing.Image GetImage() { return null; }
        /// <summary>
        /// The text is looked up by numeric key in the resource strings, so changing the wording
        /// means changing that resource entry, not this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override string GetDisplayText() { return Resources2.ResourceStrings.GetString2(52476); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override string GetAltText() { return string.Empty; }
        /// <summary>
        /// The default size is the enum's zero value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override ImageKind DefaultImageSize() { return 0; }
        /// <summary>
        /// The value 8 is cast straight to DisplayMode; the cast does not check that it names a
        /// defined member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override DisplayMode DefaultHeadingField() { return (DisplayMode)8; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override DisplayMode DefaultDescriptionField() { return 0; }
        /// <summary>
        /// These overrides exist only to attach DefaultValue metadata; get and set pass through, so
        /// storage and any checks stay in the base.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(ImageKind), "None (Null image)")]
        public override ImageKind ImageSize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return base.ImageSize; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { base.ImageSize = value; } }
        [System.ComponentModel.DefaultValue(typeof(DisplayMode), "Description")]
        public override DisplayMode HeadingField
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return base.HeadingField; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { base.HeadingField = value; } }
        [System.ComponentModel.DefaultValue(typeof(DisplayMode), "None (Empty string)")]
        public override DisplayMode DescriptionField
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return base.DescriptionField; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { base.DescriptionField = value; } }
        /// <summary>
        /// Static, so it uses no instance data; the constructor calls it once per new control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeComponents() { Diagnostics2.Startup2.Log(); }
        /// <summary>
        /// !false is a constant, so this always returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShouldShowPlaceholder() { return !false; }
        /// <summary>
        /// !true is a constant, so this always returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDesignTimeMode() { return !true; }
    }
}
