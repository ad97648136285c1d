namespace ObjectSearchTypes
{
    /// <summary>
    /// The kind of engine object NativeHandle looks for below its own object.
    /// </summary>
    internal enum ObjectSearchType
    {
        Input = 8,
        Decoder = 9,
        VideoOutput = 12,
        AudioOutput = 13
    }
}
