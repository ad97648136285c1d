namespace ObjectSearchFlags
{
    /// <summary>
    /// Where an engine object search looks, relative to the object it starts from.
    /// </summary>
    internal enum ObjectFindFlags
    {
        Parent = 1,
        Child = 2,
        Anywhere = 4
    }
}
