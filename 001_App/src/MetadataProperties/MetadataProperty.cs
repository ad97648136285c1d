/*
 * Metadata fields identified by enum value. Custom is 0 and the others count up in order, so
 * inserting a member shifts every later value.
 */
using System.Windows.Forms;

namespace MetadataProperties
{
    public enum MetadataProperty
    {
        Custom,
        Name,
        DateAccessed,
        DateCreated,
        DateModified,
        FileType,
        FileName,
        FilePath,
        FileSize,
        Dimensions,
        Resolution,
        ImageDescription,
        EquipmentModel,
        DateTaken,
        Artist,
        Copyright,
        ExposureTime,
        FNumber,
        ISOSpeed,
        UserComment,
        Rating,
        Software,
        FocalLength
    }
}
