/// <summary>
/// Free space of a network share (a UNC path). Windows asks the share's server; this system has no UNC
/// shares, so the free space is unknown (-1).
/// </summary>
public static class WNetAPI
{
	public static long GetDiskFreeSpace(string uncPath)
	{
		return -1L;
	}
}
