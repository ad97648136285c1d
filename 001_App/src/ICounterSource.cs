/// <summary>
/// Exposes layout and paint counters that a caller can read and reset together.
/// </summary>
public interface ICounterSource
{
    void KryptonResetCounters();

    int KryptonLayoutCounter { get; }

    int KryptonPaintCounter { get; }
}
