/// <summary>
/// Whether a cell's built-in button (close, context) shows.
/// </summary>
public enum ButtonDisplayMode
{
    Logic,
    Hidden,
    ShowEnabled,
    ShowDisabled
}
