using System;

/// <summary>
/// Marks a property of a style class as an appearance setting (the designer groups these). The bool
/// says whether the property is shown.
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public class AppearanceAttribute : Attribute
{
    private readonly bool visible;

    public AppearanceAttribute()
        : this(true)
    {
    }

    public AppearanceAttribute(bool visible)
    {
        this.visible = visible;
    }

    public bool Visible
    {
        get { return visible; }
    }
}
