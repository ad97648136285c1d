namespace App.Monitoring
{
    /// <summary>The side a tray submenu opens to.</summary>
    public enum DropDownSide
    {
        Left,
        Right
    }
}
