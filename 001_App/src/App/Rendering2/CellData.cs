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
    }
}
