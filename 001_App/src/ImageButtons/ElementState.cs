namespace ImageButtons
{
    /// <summary>
    /// The look of a toolkit control in one state (normal, pressed, tracking, focus): background,
    /// border, content, and for a page its page area.
    /// </summary>
    public class ElementState
    {
        private readonly BackState back = new BackState();
        private readonly BorderState borderStyle = new BorderState();
        private readonly ContentState content = new ContentState();
        private readonly BackState page = new BackState();

        public BackState Back
        {
            get { return back; }
        }

        public BorderState BorderStyle
        {
            get { return borderStyle; }
        }

        public ContentState Content
        {
            get { return content; }
        }

        public BackState Page
        {
            get { return page; }
        }
    }
}
