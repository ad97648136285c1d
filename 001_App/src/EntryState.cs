/// <summary>
/// State of one segment (Spans.Dependency.State).
/// </summary>
public enum EntryState
{
    Pending = 0,
    Promoted = 1,
    Downloaded = 2,
    Written = 3,
    FirstFile = 4,
    FirstPart = 5,
    LastPart = 6,
    Completed = 7,
    Missing = 8,
}
