/*
 * Defines an IOException subtype that adds nothing to its base class.
 */
namespace FileFaults
{
    internal class NetworkIOException : System.IO.IOException
    {
    }
}
