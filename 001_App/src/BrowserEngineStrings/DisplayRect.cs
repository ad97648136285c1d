namespace BrowserEngineStrings
{
    /// <summary>
    /// A string of the browser engine (e.g. a DOM event name the browser site listens to); the engine is a stand-in.
    /// </summary>
    public class DisplayRect
    {
        private readonly string value;

        public DisplayRect(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }
    }
}
