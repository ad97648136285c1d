namespace ChangeEventData
{
    using System;

    /// <summary>
    /// Event data of EventHandlers.ChangeEventHandler.
    /// </summary>
    public class cprU5jfElDWveC4EkE9N : EventArgs
    {
    }
}
