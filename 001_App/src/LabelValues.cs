using System;
using System.Drawing;

/// <summary>
/// What a label shows: its image and text. A change raises Changed.
/// </summary>
public class LabelValues
{
    private Image image;
    private string text = string.Empty;

    public event EventHandler Changed;

    public Image Image
    {
        get { return image; }
        set
        {
            image = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public string Text
    {
        get { return text; }
        set
        {
            text = value ?? string.Empty;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
