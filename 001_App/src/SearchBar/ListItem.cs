namespace SearchBar
{
    /// <summary>The host item of a navigation; KoP52nAibp is the value it carries.</summary>
    public class ListItem
    {
        public object Value { get; set; }

        public object KoP52nAibp()
        {
            return Value;
        }
    }
}
