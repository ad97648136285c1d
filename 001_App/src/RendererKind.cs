/// <summary>Which palette the renderer factory hands the controls: a built-in one, or the custom palette set on it.</summary>
public enum RendererKind
{
    Default = 0,
    Custom = 1,
}
