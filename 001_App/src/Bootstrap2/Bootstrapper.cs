using System.Runtime.CompilerServices;

namespace Bootstrap2
{
  /// <summary>
  /// Has no state or behaviour; constructing it does nothing.
  /// </summary>
  internal class Bootstrapper
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Bootstrapper()
    {
    }
  }
}
