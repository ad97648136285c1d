using System.Runtime.CompilerServices;

namespace Bootstrap2
{
  /// <summary>
  /// One track option of the external player (an audio track or a subtitle): its two display
  /// texts. The static Initialize/UddkQcJzKm468 are start-up hooks with nothing to do.
  /// </summary>
  public class Bootstrapper
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Bootstrapper()
    {
    }

    public Bootstrapper(string primaryText, string secondaryText)
    {
      PrimaryText = primaryText;
      SecondaryText = secondaryText;
    }

    public string PrimaryText { get; set; }

    public string SecondaryText { get; set; }

    public static void Initialize()
    {
    }

    public static void UddkQcJzKm468()
    {
    }
  }
}
