using Dragging;

/// <summary>
/// The button spec of a workspace cell: what its close button does with the selected page.
/// </summary>
public class ButtonSpec
{
    public CloseAction CloseButtonAction { get; set; } = CloseAction.CloseCurrent;
}
