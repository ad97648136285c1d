/*
 * Gives the paired converter base an empty pair table through the Pairs override, using one shared
 * static zero-length array; two helpers return fixed booleans.
 */
using System.Runtime.CompilerServices;

namespace EleventhPairLookups
{
  internal partial class EleventhPairLookup : Converters.PairedEnumConverter
  {
    /// <summary>
    /// Shared by all instances, so Pairs never allocates.
    /// </summary>
    internal static readonly Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] C8VRKs3Z7cD = new Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[0];

    protected override Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] Pairs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return EleventhPairLookup.C8VRKs3Z7cD;
      }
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
