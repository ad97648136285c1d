/// <summary>
/// What a workspace cell lets the user do with its pages.
/// </summary>
public class PageOptions
{
    public bool AllowPageDrag { get; set; }
}
