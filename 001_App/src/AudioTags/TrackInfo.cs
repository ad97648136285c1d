using System.Drawing;

namespace AudioTags
{
    /// <summary>
    /// The tags of an audio item: album, artist, title and cover art, shown by the viewer while
    /// the item plays.
    /// </summary>
    public class TrackInfo
    {
        private readonly string album;

        private readonly byte[] picture;

        public TrackInfo(string album, string artist, string title, byte[] picture)
        {
            this.album = album;
            Artist = artist;
            Title = title;
            this.picture = picture;
        }

        /// <summary>A new image of the cover at each call (the viewer disposes what it shows); null without a picture.</summary>
        public Image Image
        {
            get { return picture == null ? null : Image.FromStream(new System.IO.MemoryStream(picture)); }
        }

        public string Artist { get; private set; }

        public string Title { get; private set; }

        public string GetAlbum()
        {
            return album;
        }
    }
}
