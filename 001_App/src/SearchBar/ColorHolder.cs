using System.Drawing;

namespace SearchBar
{
    /// <summary>The text colour of a text box state.</summary>
    public class ColorHolder
    {
        public Color Color1 { get; set; } = Color.Empty;
    }
}
