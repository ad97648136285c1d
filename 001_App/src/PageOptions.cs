/// <summary>
/// The options of a workspace cell: whether its pages' tabs may be dragged out of it.
/// </summary>
public class PageOptions
{
    public bool AllowPageDrag { get; set; }
}
