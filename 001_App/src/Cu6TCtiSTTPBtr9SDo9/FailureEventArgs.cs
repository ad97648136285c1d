namespace Cu6TCtiSTTPBtr9SDo9
{
    using System;

    /// <summary>
    /// Event data of ValueEvents.ValueChangedEventHandler: a failure report.
    /// </summary>
    public class FailureEventArgs : EventArgs
    {
    }
}
