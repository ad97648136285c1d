/*
 * Gives the paired converter base an empty pair table through the Pairs override, using one shared
 * static zero-length array. Static helpers turn a type handle into a Type and return fixed
 * booleans.
 */
using System;
using System.Runtime.CompilerServices;

namespace TwelfthPairLookups
{
  internal partial class TwelfthPairLookup : Converters.PairedEnumConverter
  {
    /// <summary>
    /// Shared by all instances, so Pairs never allocates.
    /// </summary>
    internal static readonly Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] YOjRd7NWtTC = new Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[0];

    protected override Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] Pairs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return TwelfthPairLookup.YOjRd7NWtTC;
      }
    }

    /// <summary>
    /// Thin wrapper over Type.GetTypeFromHandle; a default, empty handle gives null instead of an
    /// exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
    {
      return Type.GetTypeFromHandle(a);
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
