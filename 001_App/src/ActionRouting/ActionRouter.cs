/*
 * Supplies PairedEnumConverter with the inherited hluN7pU7CHH array as the Pairs table it converts
 * with.
 */
using System.Runtime.CompilerServices;
using Converters;
namespace ActionRouting;

internal class ActionRouter : PairedEnumConverter
{
    protected override IsnhiMAIdiRDGababIf[] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return hluN7pU7CHH;
        }
    }
}
