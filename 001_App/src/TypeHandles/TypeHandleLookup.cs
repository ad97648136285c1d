/*
 * Supplies PairedEnumConverter with the inherited XcUN7mgU2Ki array as the Pairs table it converts
 * with.
 */
using System.Runtime.CompilerServices;
using Converters;
namespace TypeHandles;

internal class TypeHandleLookup : PairedEnumConverter
{
    protected override IsnhiMAIdiRDGababIf[] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return XcUN7mgU2Ki;
        }
    }
}
