/*
 * Supplies PairedEnumConverter with the inherited znMtVwLr32Q array as the Pairs table it converts
 * with.
 */
using System.Runtime.CompilerServices;
using Converters;
namespace HandleProbes;

internal class TypeHandleResolver : PairedEnumConverter
{
    protected override IsnhiMAIdiRDGababIf[] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return znMtVwLr32Q;
        }
    }
}
