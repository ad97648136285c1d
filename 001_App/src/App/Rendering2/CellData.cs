namespace App.Rendering2
{
    /// <summary>
    /// One entry of an item list view (a playlist file): its path, text, position and check state.
    /// </summary>
    public class CellData
    {
        private string filePath;
        private string text;

        public CellData(string filePath)
        {
            this.filePath = filePath;
            this.text = System.IO.Path.GetFileName(filePath);
        }

        public string FilePath
        {
            get { return filePath; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public object Tag { get; set; }

        public int Index { get; set; }

        public bool Checked { get; set; }

        public bool Enabled { get; set; } = true;

        /// <summary>
        /// The star rating, 0 to 5.
        /// </summary>
        public int Rating { get; set; }

        /// <summary>
        /// The text of a custom column; entries carry none.
        /// </summary>
        public string GetColumnText(System.Guid columnId)
        {
            return string.Empty;
        }

        /// <summary>
        /// The text of a property column: the entry's text, file name, suffix or path.
        /// </summary>
        public string GetPropertyText(MetadataProperties.MetadataProperty property)
        {
            switch (property)
            {
                case MetadataProperties.MetadataProperty.Name:
                    return text;
                case MetadataProperties.MetadataProperty.FileName:
                    return System.IO.Path.GetFileName(filePath);
                case MetadataProperties.MetadataProperty.FileType:
                    return System.IO.Path.GetExtension(filePath);
                case MetadataProperties.MetadataProperty.FilePath:
                    return filePath;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The image of the given kind; entries carry none, so the renderers draw without one.
        /// </summary>
        public System.Drawing.Image GetImage(ImageKind kind)
        {
            return null;
        }
    }
}
