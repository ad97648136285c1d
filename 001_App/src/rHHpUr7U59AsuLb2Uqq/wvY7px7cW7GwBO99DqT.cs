namespace rHHpUr7U59AsuLb2Uqq
{
    /// <summary>
    /// A parameter type of the browser engine interfaces; the engine is a stand-in, so no member is called.
    /// </summary>
    public interface wvY7px7cW7GwBO99DqT
    {
    }
}
