/// <summary>
/// The status StatusEventHandler hands its handlers; no caller reads a member of it.
/// </summary>
public class StatusKind
{
}
