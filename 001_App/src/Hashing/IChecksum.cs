/*
 * Declares a checksum contract: reset it, feed it ints or byte ranges, then read the long Value.
 */
namespace Hashing
{
    public interface IChecksum
    {
        long Value { get; }

        void Reset();

        void Update(int value);

        void Update(byte[] buffer);

        void Update(byte[] buffer, int offset, int count);
    }
}
