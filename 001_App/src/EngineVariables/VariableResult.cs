namespace EngineVariables
{
    /// <summary>
    /// Result code of an engine variable read or write; 0 is success.
    /// </summary>
    internal enum VariableResult
    {
        Success = 0,
        Generic = -1,
        NoMemory = -2,
        NoObject = -4,
        NoVariable = -5,
        BadVariable = -6
    }
}
