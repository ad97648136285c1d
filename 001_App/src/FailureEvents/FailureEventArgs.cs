namespace FailureEvents
{
    using System;

    /// <summary>
    /// Event data of ValueEvents.ValueChangedEventHandler: a failure report.
    /// </summary>
    public class FailureEventArgs : EventArgs
    {
    }
}
