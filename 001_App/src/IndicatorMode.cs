/// <summary>
/// Which way a graph or indicator runs.
/// </summary>
public enum IndicatorMode
{
    Horizontal,
    Vertical
}
