using System.Drawing;

namespace juuolqdKOx3wtwxoC6I
{
    /// <summary>
    /// The tags of an audio item: album, artist, title and cover art, shown by the viewer while
    /// the item plays.
    /// </summary>
    public class TrackInfo
    {
        private readonly string album;

        public TrackInfo(string album, string artist, string title, Image image)
        {
            this.album = album;
            Artist = artist;
            Title = title;
            Image = image;
        }

        public Image Image { get; private set; }

        public string Artist { get; private set; }

        public string Title { get; private set; }

        public string GetAlbum()
        {
            return album;
        }
    }
}
