/// <summary>
/// A moving average over the last given number of samples.
/// </summary>
public class SampleBuffer
{
	private readonly long[] samples;
	private int count;
	private int next;
	private long sum;

	public SampleBuffer(int size)
	{
		samples = new long[size];
	}

	public void Add(long value)
	{
		if (count == samples.Length)
			sum -= samples[next];
		else
			count++;
		samples[next] = value;
		sum += value;
		next = (next + 1) % samples.Length;
	}

	/// <summary>The average of the samples held, 0 with none.</summary>
	public long Average
	{
		get { return count == 0 ? 0 : sum / count; }
	}
}
