namespace BrowserMenuTargets
{
    /// <summary>
    /// The element of the browser's document a context menu was asked for.
    /// </summary>
    public class MenuTarget
    {
        private readonly DomRanges.ConnectionPoint element;

        private MenuTarget(DomRanges.ConnectionPoint element)
        {
            this.element = element;
        }

        /// <summary>
        /// The target for a document element, or null for none.
        /// </summary>
        public static MenuTarget sE6QvVmdNX(DomRanges.ConnectionPoint element)
        {
            return element == null ? null : new MenuTarget(element);
        }
    }
}
