/// <summary>
/// The timing of a panel animation: its duration in milliseconds.
/// </summary>
public class KCH68IZ8tOyDtcvd3vr
{
	public KCH68IZ8tOyDtcvd3vr(int duration)
	{
		Duration = duration;
	}

	public int Duration { get; private set; }
}
