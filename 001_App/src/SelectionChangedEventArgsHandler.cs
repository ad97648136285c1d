using System.ComponentModel;

/// <summary>
/// EditorBrowsable Never hides this from editor completion; code can still use it.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public delegate void SelectionChangedEventArgsHandler(object sender, Grid.SelectionEvents.SelectionChangedEventArgs e);
