/// <summary>
/// The side a submenu opens to.
/// </summary>
public enum DropDownSide
{
    Left,
    Right
}
