using System.Runtime.CompilerServices;

namespace SecondPairLookups
{
  internal partial class SecondPairLookup : Converters.PairedEnumConverter
  {
    internal static readonly Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] rNfRWPQEuYM = new Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[0];

    /// <summary>
    /// Supplies this converter's own array of enum pairs; the base class does the mapping.
    /// </summary>
    protected override Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] Pairs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return SecondPairLookup.rNfRWPQEuYM;
      }
    }

    /// <summary>
    /// Constant helpers; their results never depend on input or state.
    /// </summary>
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
