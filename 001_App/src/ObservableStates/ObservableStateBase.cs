namespace ObservableStates
{
    /// <summary>
    /// The base of the observable state models (StateModels.StateCounter), which ChangedEventHandler
    /// hands its handlers; no caller reads a member of it.
    /// </summary>
    public class ObservableStateBase
    {
    }
}
