/*
 * Wraps an inner exception in an IOException subtype, using the category argument as the exception
 * message.
 */
namespace IoFaults
{
    internal class StorageException : System.IO.IOException
    {
        public StorageException(string category, System.Exception innerException)
            : base(category, innerException)
        {
        }
    }
}
