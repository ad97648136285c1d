/// <summary>
/// Where a button spec sits and how it looks: on its own, on the toolbar, or in a built-in role.
/// </summary>
public enum ItemStyle
{
    Alone,
    Standalone,
    Toolbar,
    Border,
    Close,
    Context
}
