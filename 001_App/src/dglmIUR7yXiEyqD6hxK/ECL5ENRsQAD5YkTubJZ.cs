namespace dglmIUR7yXiEyqD6hxK
{
    /// <summary>
    /// The content window of the browser object, which hands out the target of its DOM events.
    /// </summary>
    public interface ECL5ENRsQAD5YkTubJZ
    {
        qPOY3VRcEIa0Yn7LnwJ.IEventTarget KyiWE4K3FJW();
    }
}
