public enum QueueStatus
{
    Idle,
    Busy,
}
