/*
 * Gives the paired converter base an empty pair table through the Pairs override, backed by one
 * shared static zero-length array. Static helpers beside it call a startup routine, turn a
 * metadata token into a type handle, and return fixed booleans.
 */
using System;
using System.Runtime.CompilerServices;
using Bootstrap2;

namespace EighthPairLookups
{
  internal partial class EighthPairLookup : Converters.PairedEnumConverter
  {
    /// <summary>
    /// Readonly and zero-length, so every instance and every Pairs read share the same empty table.
    /// </summary>
    internal static readonly Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] PqERWNictJM = new Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[0];

    protected override Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] Pairs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return EighthPairLookup.PqERWNictJM;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime()
    {
      Bootstrapper.UddkQcJzKm468();
    }

    /// <summary>
    /// Passes the integer token unchanged to the resolver and returns the handle it gives back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static RuntimeTypeHandle ResolveTypeHandle(int token)
    {
      return Metadata.Resolution.TokenResolver.GetTypeHandle(token);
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
