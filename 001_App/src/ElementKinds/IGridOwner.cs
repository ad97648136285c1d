namespace ElementKinds
{
    /// <summary>The grid a grid style belongs to: told to take the new styles and repaint.</summary>
    public interface IGridOwner
    {
        void UpdateStyles();
        void Invalidate(bool invalidateChildren);
    }
}
