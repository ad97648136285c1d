/*
 * Contract exposing a chunk size, block writes from arrays, and block reads.
 */
namespace
ByteStreamInterfaces;

public interface IByteStreamReader
{
	[System.Runtime.CompilerServices.SpecialName]
	short ChunkSize();

	void WriteBlock(byte[] p0, int p1, int p2);

	byte[] ReadBlock();
}
