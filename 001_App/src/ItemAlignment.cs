/// <summary>
/// Horizontal or vertical placement of an item: near edge, center or far edge.
/// </summary>
internal enum ItemAlignment {
    Near = 0,
    Center = 1,
    Far = 2
}
