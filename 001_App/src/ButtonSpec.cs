using Dragging;
using ToolkitCollections;

/// <summary>
/// The buttons of a workspace cell: what its close button does, whether the close and context buttons
/// show, and the extra button specs on its tab strip.
/// </summary>
public class ButtonSpec
{
    private readonly ItemCollection<SortOrder2> buttonSpecs = new ItemCollection<SortOrder2>();

    public CloseAction CloseButtonAction { get; set; } = CloseAction.CloseCurrent;

    public ButtonDisplayMode CloseButtonDisplay { get; set; } = ButtonDisplayMode.Logic;

    public ButtonDisplayMode ContextButtonDisplay { get; set; } = ButtonDisplayMode.Logic;

    public ItemCollection<SortOrder2> ButtonSpecs
    {
        get { return buttonSpecs; }
    }
}
