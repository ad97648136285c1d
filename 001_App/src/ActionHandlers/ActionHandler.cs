/*
 * Supplies PairedEnumConverter with the inherited EWNN79q6LRY array as the Pairs table it converts
 * with.
 */
using System.Runtime.CompilerServices;
using Converters;
namespace ActionHandlers;

internal class ActionHandler : PairedEnumConverter
{
    protected override IsnhiMAIdiRDGababIf[] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return EWNN79q6LRY;
        }
    }
}
