using System.Drawing;

/// <summary>
/// The heading, description and image a page, header or legend item shows.
/// </summary>
public interface IItemDescription
{
    string Description { get; set; }

    Image GetImage(Styling4.RenderContext state);

    string GetShortText();

    string GetLongText();
}
