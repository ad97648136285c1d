/*
 * Defines an interface exposing input and output streams, with methods to replace or wrap a
 * stream.
 */
using System.IO;

public interface IStreamPair
{
    IStreamKind Kind();

    Stream GetInputStream();

    Stream GetOutputStream();

    Stream Replace(Stream stream);

    Stream Wrap(Stream stream);

    void Dispose();
}
