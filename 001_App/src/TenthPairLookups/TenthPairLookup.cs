/*
 * Gives the paired converter base an empty pair table through the Pairs override, using one shared
 * static zero-length array. Static helpers call a startup routine and return fixed booleans.
 */
using System.Runtime.CompilerServices;
using Bootstrap2;

namespace TenthPairLookups
{
  internal partial class TenthPairLookup : Converters.PairedEnumConverter
  {
    /// <summary>
    /// Shared by all instances, so Pairs never allocates.
    /// </summary>
    internal static readonly Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] BJaRWUbWJDW = new Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[0];

    protected override Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] Pairs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return TenthPairLookup.BJaRWUbWJDW;
      }
    }

    /// <summary>
    /// Takes no arguments and returns nothing; all of its work happens inside the bootstrapper
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime()
    {
      Bootstrapper.UddkQcJzKm468();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ReturnTrue()
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ReturnFalse()
    {
      return false;
    }
  }
}
