/// <summary>
/// Per-job transfer policy (retries of an article before it counts as missing).
/// </summary>
public class TransferPolicy
{
    public int Retries = 1;
}
