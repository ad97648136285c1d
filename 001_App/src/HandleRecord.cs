/// <summary>
/// Value type holding a single int, copied whole on every assignment.
/// </summary>
internal struct HandleRecord
{
    public int Value;
}
