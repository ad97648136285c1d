/*
 * Supplies the concrete defaults for a mapping item: a Small___Medium image, a Title___Text
 * heading and no description mode, with heading text looked up from the resource table. The three
 * Default* overrides feed the base class's IsDefault, ShouldSerialize and Reset logic. The
 * property overrides only re-expose the base properties so designer DefaultValue attributes can be
 * attached; reads and writes still pass through the base setters, which flag the item for refresh
 * when the value changes.
 */
using System.Windows.Forms;
using Symbology.Legend;
using System.ComponentModel;

namespace Symbology.Defaults
{
    public class DefaultMappingItem: MappingItemBase
    {
        public DefaultMappingItem(HostControl host, StyleOwner owner):
            base(host, owner) { }

        protected override string GetDefaultHeadingText()
        {
            // Heading text is looked up by numeric key in the resource string table, while the
            // default description below is an empty string.
            return Resources2.ResourceStrings.GetString2(236512);
        }

        protected override string GetDefaultDescriptionText()
        {
            return string.Empty;
        }

        protected override ImageKind DefaultImageSize()
        {
            return ImageKind.Small___Medium;
        }

        protected override DisplayMode DefaultHeadingField()
        {
            return DisplayMode.Title___Text;
        }

        protected override DisplayMode DefaultDescriptionField()
        {
            return DisplayMode.None___Empty_string_;
        }

        /// <summary>
        /// The getter and setter defer to the base, so this override adds only the attribute and no
        /// logic.
        /// </summary>
        [DefaultValue(typeof(ImageKind), "Small - Medium")]
        public override ImageKind ImageSize
        {
            get
            {
                return base.ImageSize;
            }
            set
            {
                base.ImageSize = value;
            }
        }

        [DefaultValue(typeof(DisplayMode), "Title - Text")]
        public override DisplayMode HeadingField
        {
            get
            {
                return base.HeadingField;
            }
            set
            {
                base.HeadingField = value;
            }
        }

        [DefaultValue(typeof(DisplayMode), "None (Empty string)")]
        public override DisplayMode DescriptionField
        {
            get
            {
                return base.DescriptionField;
            }
            set
            {
                base.DescriptionField = value;
            }
        }
    }
}
