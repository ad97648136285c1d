/*
 * Gives the paired converter base an empty pair table through the Pairs override, using one shared
 * static zero-length array. Static helpers call a startup routine, turn a metadata token into a
 * type handle and that handle into a Type, and return fixed booleans.
 */
using System;
using System.Runtime.CompilerServices;
using Bootstrap2;

namespace FourthPairLookups
{
  internal partial class FourthPairLookup : Converters.PairedEnumConverter
  {
    /// <summary>
    /// Shared by all instances, so Pairs never allocates.
    /// </summary>
    internal static readonly Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] wV9RWDGxBZj = new Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[0];

    protected override Converters.PairedEnumConverter.IsnhiMAIdiRDGababIf[] Pairs
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return FourthPairLookup.wV9RWDGxBZj;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime()
    {
      Bootstrapper.UddkQcJzKm468();
    }

    /// <summary>
    /// Passes the token unchanged to the resolver; its result can be handed to GetTypeFromHandle
    /// below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static RuntimeTypeHandle ResolveTypeHandle(int token)
    {
      return Metadata.Resolution.TokenResolver.GetTypeHandle(token);
    }

    /// <summary>
    /// A default, empty handle gives null instead of an exception.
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
