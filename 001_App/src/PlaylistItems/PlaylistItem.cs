using System;
using Downloads;
using AudioTags;

namespace PlaylistItems
{
    /// <summary>
    /// One playlist entry: a file (or its cached copy), what kind it is, the download it comes
    /// from, how much of it is there, and where playback stands.
    /// </summary>
    public class PlaylistItem
    {
        /// <summary>The row of this item in the playlist list view.</summary>
        public int index;

        /// <summary>The media's play length in milliseconds as the engine reported it; -1 until known.</summary>
        public long qEVP9FlOjjE;

        private string title;

        private string displayTitle;

        private long length;

        private DownloadItem download;

        private TrackInfo trackInfo;

        public PlaylistItem()
        {
            index = -1;
            qEVP9FlOjjE = -1L;
            length = -1L;
        }

        public string Path { get; set; }

        public string CachedPath { get; set; }

        public FileKind Kind { get; set; }

        public int TrackNumber { get; set; }

        /// <summary>The full size the file will have once downloaded.</summary>
        public long Size { get; set; }

        /// <summary>Bytes received so far (0 while streaming).</summary>
        public long Progress { get; set; }

        /// <summary>Where playback stood, in milliseconds.</summary>
        public long PlayPosition { get; set; }

        /// <summary>The download the file belongs to (null for a file added by hand).</summary>
        public DownloadItem Source
        {
            get { return download; }
        }

        /// <summary>Bytes of the file present on disk.</summary>
        public long BytesLoaded
        {
            get { return length; }
        }

        public void SetTitle(string value)
        {
            title = value;
        }

        /// <summary>Works out the shown title: the given one, else the file's name.</summary>
        public void Refresh()
        {
            displayTitle = string.IsNullOrEmpty(title) ? System.IO.Path.GetFileName(Path) : title;
        }

        public long GetLength()
        {
            return length;
        }

        public void SetLength(long value)
        {
            length = value;
        }

        /// <summary>The file's length, -1 while it cannot be read.</summary>
        public long GetTotalLength()
        {
            return length;
        }

        public DownloadItem GetDownload()
        {
            return download;
        }

        public void SetDownload(DownloadItem value)
        {
            download = value;
        }

        public DownloadItem GetSource()
        {
            return download;
        }

        /// <summary>The audio file's tags (album, artist, title, first picture), read when first asked; null without tags.</summary>
        public TrackInfo GetTrackInfo()
        {
            if (trackInfo == null && Kind == FileKind.Audio && System.IO.File.Exists(Path))
            {
                try
                {
                    using (TagLib.File file = TagLib.File.Create(Path))
                    {
                        TagLib.Tag tag = file.Tag;
                        byte[] picture = tag.Pictures.Length == 0 ? null : tag.Pictures[0].Data.Data;
                        if (picture != null)
                        {
                            try
                            {
                                System.Drawing.Image.FromStream(new System.IO.MemoryStream(picture)).Dispose();
                            }
                            catch (Exception)
                            {
                                picture = null; // bytes that are no image count as no picture
                            }
                        }
                        if (!string.IsNullOrEmpty(tag.Album + tag.FirstPerformer + tag.Title) || picture != null)
                        {
                            trackInfo = new TrackInfo(tag.Album, tag.FirstPerformer, tag.Title, picture);
                        }
                    }
                }
                catch (Exception)
                {
                    // An unreadable or still incomplete file has no tags yet; they are asked again next time.
                }
            }
            return trackInfo;
        }

        /// <summary>Where to start playing again: the last position reached.</summary>
        public long GetResumePosition()
        {
            return PlayPosition;
        }

        /// <summary>The entry the playlist plays for this item (the item itself).</summary>
        public PlaylistItem GetEntry()
        {
            return this;
        }

        public override string ToString()
        {
            return displayTitle ?? System.IO.Path.GetFileName(Path);
        }
    }
}
