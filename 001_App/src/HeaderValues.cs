using System;
using System.Drawing;

/// <summary>
/// What a header shows: heading, description and image. A change raises Changed.
/// </summary>
public class HeaderValues : IItemDescription
{
    private string heading = string.Empty;
    private string description = string.Empty;
    private Image image;

    public event EventHandler Changed;

    public string Heading
    {
        get { return heading; }
        set
        {
            heading = value ?? string.Empty;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public string Description
    {
        get { return description; }
        set
        {
            description = value ?? string.Empty;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public Image Image
    {
        get { return image; }
        set
        {
            image = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public Image GetImage(Styling4.RenderContext state)
    {
        return image;
    }

    public string GetShortText()
    {
        return heading;
    }

    public string GetLongText()
    {
        return description;
    }
}
