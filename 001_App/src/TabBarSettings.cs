/// <summary>
/// The tab strip of a workspace cell: whether it shows, its display mode and how it wraps tabs.
/// </summary>
public class TabBarSettings
{
    public bool Visible { get; set; } = true;

    public Widgets2.DisplayMode Mode { get; set; }

    public Core3.BarMultilineMode BarMultiline { get; set; }
}
