/*
 * Decides each legend item's image, heading and description by asking the host's page for content,
 * falling back to the item's own stored Image, Heading or Description. Three selector properties
 * choose what to fetch, and subclasses give their baseline values through the abstract Default*
 * methods, which drive IsDefault, designer serialization and reset. Each selector setter marks the
 * item refreshable only when its value changes. Every Get* method checks host.Page for null first,
 * so the item still yields content without a page.
 */
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

namespace Symbology.Legend
{
    abstract public partial class MappingItemBase :
        IItemDescription
    {
        HostControl host;
        DisplayMode headingField;
        DisplayMode descriptionField;
        ImageKind imageSize;
        /// <summary>
        /// Subclasses return the baseline selector values; IsDefault and ShouldSerialize* compare
        /// the current values against them, and Reset* writes them back.
        /// </summary>
        protected abstract ImageKind DefaultImageSize();
        protected abstract DisplayMode DefaultHeadingField();
        protected abstract DisplayMode DefaultDescriptionField();



        protected override System.Drawing.Image DefaultImage()
        {
            return null;
        }



        [Browsable(false)]
        public override bool IsDefault
        {
            get
            {
                // All three selectors must match their subclass defaults and the inherited state
                // must be default too; changing only HeadingField away from DefaultHeadingField
                // makes this false.
                return ImageSize == DefaultImageSize()
                    && HeadingField == DefaultHeadingField()
                    && DescriptionField == DefaultDescriptionField()
                    && base.IsDefault;
            }
        }



        public override System.Drawing.Image GetImage(Styling4.RenderContext context)
        {
            // With No_image selected, or no page to ask, the stored Image is returned unchanged;
            // otherwise the page supplies an image for the chosen size.
            if (host.Page == null || ImageSize == ImageKind.No_image)
                return Image;
            else return host.Page.GetImage(ImageSize);
        }



        public override string GetShortText()
        {
            // The None selector keeps the stored Heading text; GetLongText applies the same rule
            // to Description.
            if (host.Page == null || HeadingField == DisplayMode.None___Empty_string_)
                return Heading;
            else return host.Page.GetText(HeadingField);
        }



        public override string GetLongText()
        {
            if (host.Page == null || DescriptionField == DisplayMode.None___Empty_string_)
                return Description;
            else return host.Page.GetText(DescriptionField);
        }



        [Description("Mapping used for the image."), Category("Visuals"), Localizable(true),
        RefreshProperties(RefreshProperties.All)]
        virtual public ImageKind ImageSize
        {
            get { return imageSize; }
            set
            {
                // Assigning the current value again does nothing, so the item is flagged for
                // refresh only on a real change.
                if ((imageSize) != value)
                {
                    imageSize = value;
                    SetRefreshable(true);
                }
            }
        }
        /// <summary>
        /// Located by name through the System.ComponentModel ShouldSerialize/Reset convention, so
        /// the designer writes the value only when it differs from the subclass default.
        /// </summary>
        bool ShouldSerializeImageSize()
        {
            return ImageSize != DefaultImageSize();
        }
        public void ResetImageSize()
        {
            ImageSize = DefaultImageSize();
        }

        [Description("Mapping used for the heading."),
        RefreshProperties(RefreshProperties.All), Category("Visuals")]
        virtual public DisplayMode HeadingField
        {
            get { return headingField; }
            set
            {
                if ((headingField) != value)
                {
                    headingField = value;
                    SetRefreshable(true);
                }
            }
        }
        bool ShouldSerializeHeadingField()
        {
            return HeadingField != DefaultHeadingField();
        }
        public void ResetHeadingField()
        {
            HeadingField = DefaultHeadingField();
        }

        [Description("Mapping used for the description."), Category("Visuals"),
        RefreshProperties(RefreshProperties.All)]
        virtual public DisplayMode DescriptionField
        {
            get { return descriptionField; }
            set
            {
                if ((descriptionField) != value)
                {
                    descriptionField = value;
                    SetRefreshable(true);
                }
            }
        }
        bool ShouldSerializeDescriptionField()
        {
            return DescriptionField != DefaultDescriptionField();
        }
        public void ResetDescriptionField()
        {
            DescriptionField = DefaultDescriptionField();
        }
    }

}
