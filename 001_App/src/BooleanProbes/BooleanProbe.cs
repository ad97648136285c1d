/*
 * Supplies PairedEnumConverter with the inherited DQvN7O2VCJ0 array as the Pairs table it converts
 * with.
 */
using System.Runtime.CompilerServices;
using Converters;
namespace BooleanProbes;

internal class BooleanProbe : PairedEnumConverter
{
    protected override IsnhiMAIdiRDGababIf[] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DQvN7O2VCJ0;
        }
    }
}
