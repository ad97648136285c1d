/*
 * Supplies PairedEnumConverter with the inherited osGN7HxdWfs array as the Pairs table it converts
 * with.
 */
using System.Runtime.CompilerServices;
using Converters;
namespace ActionTypes;

internal class ActionTypeResolver : PairedEnumConverter
{
    protected override IsnhiMAIdiRDGababIf[] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return osGN7HxdWfs;
        }
    }
}
