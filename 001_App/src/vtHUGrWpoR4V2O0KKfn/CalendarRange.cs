namespace vtHUGrWpoR4V2O0KKfn
{
    /// <summary>
    /// The context a menu transition carries (and a form proxy's padding); its callers read no member of it.
    /// </summary>
    public class CalendarRange
    {
    }
}
